/*
 * Composes a plain-text email through the native sharing plugin. It uses the first subject, the
 * recipient list and the body, then shows the share sheet with FinishedSharing as its callback.
 */
using UnityEngine;
using VoxelBusters.NativePlugins;

 [System.Serializable]
public class courrielJS : MonoBehaviour
{

public string[] m_mailSubject;
public string m_plainMailBody = "This is plain text mail.";
public string[] m_mailToRecipients;
	

	public virtual bool IsMailServiceAvailable ()
	{
 		return NPBinding.Sharing.IsMailServiceAvailable ( );
	}
	
	public virtual void SendPlainTextMail ()
	{
		//Create shre composer object
		MailShareComposer _mailShareComposer = new MailShareComposer ();
		
		//Set mail properties
		_mailShareComposer.Subject = m_mailSubject[0];
		// The subject comes from index 0, so m_mailSubject needs at least one entry.
		_mailShareComposer.ToRecipients = m_mailToRecipients;
		_mailShareComposer.Body = m_plainMailBody;

		
		//Show share sheet
		NPBinding.Sharing.ShowView (_mailShareComposer, FinishedSharing);
	}
	
	/// <summary>
	/// Receives the share result once the sheet closes.
	/// </summary>
	public virtual void FinishedSharing (eShareResult _result)
	{
		
		string _message	= "Finished sharing";
		string _title		= "Share Result = " + _result;
	}
}
