/*
 * Checks scripts that deal with the device and its services: the two encryption scripts, sharing,
 * mail and toasts as printed text, the ad purchase and its save, and the car texture, the fade and
 * the sound snapshots. Engine.Frame runs their Awake and Start where the asserts need them.
 */
using System;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using VoxelBusters.NativePlugins;
using Xunit;

public class DeviceTests : SceneTest
{
	[Fact]
	public void CryptoJSEncryptsDataAndDecryptsSourceD ()
	{
		const string plain = "Question 16 oct.Reponse sur 32 o";
		var first = On<cryptoJS>();
		first.data = plain;
		first.sourceD = Convert.ToBase64String(new byte[16]);
		Engine.Frame();
		// The 32-character text encrypts to 32 bytes, two whole 16-byte blocks, with nothing
		// added.
		Assert.Equal(32, Convert.FromBase64String(first.resultat).Length);

		var second = On<cryptoJS>();
		second.data = plain;
		second.sourceD = first.resultat;
		Engine.Frame();
		Assert.Equal(plain, second.resultat2);

		// A text of any length is filled with zeros up to the next block.
		second.data = "Bonjour";
		// Calling Start again encrypts the new data into resultat, which decrypt turns back into
		// the padded text.
		second.Start();
		Assert.Equal("Bonjour" + new string('\0', 9), second.decrypt(second.resultat));
	}

	[Fact]
	public void ElCryptatorPutsRandomlyPaddedBlocksInItsText ()
	{
		string Run ()
		{
			var crypt = On<elCryptator>();
			crypt.defaultText = new TextAsset("Seize octets ici");
			crypt.texte = crypt.gameObject.AddComponent<Text>();
			Engine.Frame();
			Assert.Equal(crypt.resultatE, crypt.texte.text);
			return crypt.texte.text;
		}
		// Each run builds a fresh object; the 16-character text grows to 32 bytes and two runs
		// differ.
		string a = Run(), b = Run();
		Assert.Equal(32, Convert.FromBase64String(a).Length);
		Assert.NotEqual(a, b);
	}

	class RecordingShare : shareSocial
	{
		public eShareResult? result;
		/// <summary>
		/// Records the result before the base handler runs, so the test sees which result sharing
		/// ended with.
		/// </summary>
		public override void FinishedSharing (eShareResult _result) { result = _result; base.FinishedSharing(_result); }
	}

	[Fact]
	public void ShareMailAndToastShowWhatTheGameGivesThem ()
	{
		var share = On<RecordingShare>();
		share.m_shareMessage = "J'ai gagné la course !";
		string shown = Printed(share.ShareScreenShotOnSocialNetwork);
		Assert.Contains("J'ai gagné la course ! [screenshot]", shown);
		Assert.Equal(eShareResult.CLOSED, share.result);

		var mail = On<courrielJS>();
		mail.m_mailSubject = new[] { "Une question", "A question" };
		mail.m_mailToRecipients = new[] { "quiz@example.org" };
		Assert.Contains("mail: Une question to quiz@example.org", Printed(mail.SendPlainTextMail));
		Assert.False(mail.IsMailServiceAvailable());

		var start = On<CleanBoolStart>();
		start.loc = new localisation();
		// With langue 1 the toast takes the second message, Welcome.
		start.loc.langue = 1;
		start.m_message = new[] { "Bienvenue", "Welcome" };
		Assert.Contains("toast (LONG): Welcome", Printed(start.ShowLongDurationToast));
	}

	[Fact]
	public void AchatPubTakesTheAdsOutAndLocksTheButton ()
	{
		saveLoad save = NewSave(out master source, out infoPlayer infoP);
		var pay = On<sysPayePub>();
		pay.infoP = infoP;
		pay.quit = On<QuitSysRace>();
		pay.quit.infoP = infoP;
		pay.quit.pub = new GameObject("pub");
		pay.butPub = new GameObject("butPub");
		var button = pay.butPub.AddComponent<Button>();

		pay.achatPub();
		Assert.Equal(1, infoP.pubShow);
		Assert.False(pay.quit.pub.activeSelf);
		Assert.False(button.interactable);
		// Clearing pubShow and reloading brings back 1, so achatPub saved the purchase.
		infoP.pubShow = 0;
		save.LoadInfoPlayer();
		Assert.Equal(1, infoP.pubShow);
	}

	[Fact]
	public void CarTextureFadeOverlayAndSoundMixes ()
	{
		var car = On<Renderer>("body");
		var tex = car.gameObject.AddComponent<textCar>();
		tex.texture = new Texture2D();
		var fade = On<fadeIN>();
		fade.imageFade = new GameObject("fade");
		var animator = fade.imageFade.AddComponent<Animator>();
		Engine.Frame();
		// The stub's material getter copies, so the texture lands on this renderer's own material
		// while the shared one stays empty.
		Assert.Same(tex.texture, car.material.mainTexture);
		Assert.Null(car.sharedMaterial.mainTexture);
		Assert.False(fade.imageFade.activeSelf);
		fade.FadeIN();
		Assert.True(fade.imageFade.activeSelf);
		Assert.True(animator.GetBool("fadeIN"));

		var sound = Host.Wire(On<audioGestion>());
		// Makes one snapshot change, then checks it became current with the expected transition
		// seconds.
		void Moves (Action call, AudioMixerSnapshot to, float seconds)
		{
			call();
			Assert.Same(to, AudioMixerSnapshot.current);
			Assert.Equal(seconds, to.transitionTime);
		}
		Moves(sound.StartCarReg, sound.normalCar, 3);
		Moves(sound.StartCarMS, sound.normalCar, 1.5f);
		Moves(sound.StartRaceMS, sound.msCar, 0.2f);
		Moves(sound.ReduceRaceMS, sound.reduceCar, 10);
		Moves(sound.ReduceRaceMSTut, sound.reduceCar, 2);
		Moves(sound.FinMSPre, sound.debutCar, 4);
		Moves(sound.ReduceAmbiant, sound.ambiantFin, 1);
	}
}
