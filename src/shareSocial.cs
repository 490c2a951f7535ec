/*
 * Shares a screenshot with the stored message through the native share sheet, and passes
 * FinishedSharing as the callback for the result.
 */
using System;
using UnityEngine;
using VoxelBusters.NativePlugins;

[Serializable]
public class shareSocial : MonoBehaviour
{
    public string m_shareMessage;
    public SocialShareSheet _shareSheet = new SocialShareSheet();

    public virtual void ShareScreenShotOnSocialNetwork()
    {
        _shareSheet.Text = m_shareMessage;
        _shareSheet.AttachScreenShot();

        // Anchors the popover at the user's last touch before the sheet appears.
        NPBinding.UI.SetPopoverPointAtLastTouchPosition();
        NPBinding.Sharing.ShowView(_shareSheet, FinishedSharing);
    }

    public virtual void FinishedSharing(eShareResult _result)
    {
        string message = "Finished sharing";
        string messageFormatted = "Share Result = " + _result;

    }

    public virtual void Main()
    {
    }

}
