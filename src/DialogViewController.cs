using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows one dialog at a time; a dialog asked for while another is open waits its turn.
/// </summary>
public class DialogViewController : MonoBehaviour
{
	public static DialogViewController Instance;

	private	DialogBase				openDialog;
	private	Queue<DialogBase>		queuedDialogs	= new Queue<DialogBase>();

	void Awake()
	{
		Instance = this;
	}

	public void ShowDialog(DialogBase dialog)
	{
		if (openDialog != null)
		{
			queuedDialogs.Enqueue(dialog);
			return;
		}
		openDialog = dialog;
		dialog.Show();
	}

	public void DialogEnded(DialogBase dialog)
	{
		if (dialog != openDialog)
			return;
		openDialog = null;
		if (queuedDialogs.Count > 0)
			ShowDialog(queuedDialogs.Dequeue());
	}
}
