/*
 * Runs two timed scripts through the stub's frames, a countdown on a text and an emergency-brake
 * zone, and checks the values each holds at given game times.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CountdownTests : SceneTest
{
	[Fact]
	public void CountsTheWholeSecondsDownThenHidesAndStops ()
	{
		var text = On<Text>("decompte");
		var count = text.gameObject.AddComponent<Countdown>();
		count.StartOff();
		Assert.False(text.enabled);
		Engine.Frame();
		Assert.True(text.enabled);
		Assert.Equal("5", text.text);
		// Whole seconds count down from 5: 1.5 s in the text shows 4, 3.5 s in it shows 2, and by
		// 5.1 s it is hidden and the countdown disabled.
		Engine.Run(1.5f);
		Assert.Equal("4", text.text);
		Engine.Run(2);
		Assert.Equal("2", text.text);
		Engine.Run(1.6f);
		Assert.False(text.enabled);
		Assert.False(count.enabled);
	}

	[Fact]
	public void TheEmergencyBrakeLetsGoHalfASecondAfterTheCarLeaves ()
	{
		var car = On<Rigidbody>("car");
		var script = car.gameObject.AddComponent<CarScript>();
		script.enabled = false;
		script.dragF = 0.3f;
		script.maxTorque = 2000;
		var zone = On<TriggerfreinUrgence>("zone");
		zone.car = car.gameObject;
		zone.brakeUr = 100;
		Collider body = car.gameObject.AddComponent<Collider>();
		car.tag = "Player";
		Engine.Frame();

		zone.SendMessage("OnTriggerEnter", body);
		Assert.True(zone.brakeIN);
		Assert.Equal(1500, script.brakePower);
		Assert.Equal(0, script.maxTorque);
		Assert.Equal(1.5f, car.drag);
		zone.SendMessage("OnTriggerExit", body);
		// The brake holds half a second after the exit: still 1500 at 0.4 s, and released with
		// torque and drag restored by 0.6 s.
		Engine.Run(0.4f);
		Assert.Equal(1500, script.brakePower);
		Engine.Run(0.2f);
		Assert.False(zone.brakeIN);
		Assert.Equal(0, script.brakePower);
		Assert.Equal(2000, script.maxTorque);
		Assert.Equal(0.3f, car.drag);
	}
}
