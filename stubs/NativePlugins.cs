// Stand-in for the phone's native share, mail and toast plug-in (VoxelBusters.NativePlugins), a
// device: it prints what the phone would show and closes each view at once.
using System;

namespace VoxelBusters.NativePlugins
{
	public enum eToastMessageLength { SHORT, LONG }

	public enum eShareResult { CLOSED }

	public delegate void SharingCompletion (eShareResult result);

	public class SocialShareSheet
	{
		public string Text;
		public bool screenShot;
		public void AttachScreenShot () { screenShot = true; }
	}

	public class MailShareComposer
	{
		public string Subject;
		public string[] ToRecipients;
		public string Body;
	}

	public class NativeUI
	{
		public void ShowToast (string message, eToastMessageLength length) { Console.WriteLine("toast (" + length + "): " + message); }
		public void SetPopoverPointAtLastTouchPosition () {}
	}

	public class NativeSharing
	{
		/// <summary>
		/// This stub always returns false; the plug-in asks the device.
		/// </summary>
		public bool IsMailServiceAvailable () { return false; }

		/// <summary>
		/// This stub calls done with CLOSED at once; the plug-in calls it when the user closes the
		/// sheet.
		/// </summary>
		public void ShowView (SocialShareSheet sheet, SharingCompletion done)
		{
			Console.WriteLine("share sheet: " + sheet.Text + (sheet.screenShot ? " [screenshot]" : ""));
			done(eShareResult.CLOSED);
		}

		public void ShowView (MailShareComposer mail, SharingCompletion done)
		{
			Console.WriteLine("mail: " + mail.Subject + " to " + string.Join(", ", mail.ToRecipients ?? new string[0]) + ": " + mail.Body);
			Console.WriteLine("no mail service is set up on this machine");
			done(eShareResult.CLOSED);
		}
	}

	public static class NPBinding
	{
		public static readonly NativeUI UI = new NativeUI();
		public static readonly NativeSharing Sharing = new NativeSharing();
	}
}
