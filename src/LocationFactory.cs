/*
 * Static state for building locations: helper delegates keyed by location ID, plus static fields
 * holding a location's name, flavor, trophy, flags, tasks, notifications and effects.
 */
using System.Collections.Generic;
using UnityEngine;
public partial class LocationFactory
{
    /// <summary>
    /// Keys are unique, so each location ID maps to at most one helper delegate.
    /// </summary>
    private static Dictionary<Location.LocationID, LocationFactoryHelperDelegate> factoryDelegates;
    private static string toAddName;
    private static string toAddFlavor;
    private static string toAddEffectName;
    private static int toAddTrophy;
    private static bool toAddStrictOrder;
    private static bool toAddIsOtherWorld;
    private static bool toAddAcceptsMonsters;
    private static List<Task> toAddTasks;
    private static List<RollRequirement> toAddTaskRoll;
    private static List<GameNotification> toAddTaskResults;
    private static List<GameNotification> toAddRewards;
    private static List<GameNotification> toAddFails;
    private static List<GameNotification> toAddLocationEvents;
    /// <summary>
    /// A single primary effect, kept apart from the list of additional effects below.
    /// </summary>
    private static LocationEffect locationEffect;
    private static List<LocationEffect> additionalLocationEffects;
}
