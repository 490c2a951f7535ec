/*
 * Tests the race's driving scripts: the car's gears, path following, lanes and stopping by calling
 * its methods directly, then trigger zones fed through SendMessage with another object's Collider,
 * and the two cameras. Each car comes from the shared Host on a straight path with its script off
 * unless a test turns it on; Engine.Run gives timed effects their game time.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DrivingTests : SceneTest
{
	readonly Host host = new Host("regular", 3);

	// A car of the race scenes, its script off so that only the calls under test move it.
	CarScript Car (string tag = "Player")
	{
		CarScript car = host.Car(tag, host.Straight(4, 30));
		car.tag = tag;
		car.enabled = false;
		// The stub's Frame wakes a disabled behaviour but gives it no Start, so Start waits until
		// a test enables the car.
		Engine.Frame();
		return car;
	}

	[Fact]
	public void TorqueFollowsTheGearAndTheAIShiftsAfterItsAverageTime ()
	{
		CarScript car = Car();
		car.currentGear = 4;
		car.TimeGear();
		// Gear 4 takes GearRatio[3], so gears count from 1; gear 7 leaves maxTorque as it was.
		Assert.Equal(car.GearRatio[3], car.maxTorque);
		car.currentGear = 7;
		car.maxTorque = 1;
		car.TimeGear();
		Assert.Equal(1, car.maxTorque);

		car.currentGear = 1;
		car.AIon = true;
		car.moyenneSHIFT = 3;
		car.enabled = true;
		// Once enabled, the next frame runs Start, then Update each frame; with moyenneSHIFT 3 the
		// AI is still in gear 1 at 2.9 s, in 2 by 3.1 s, and has not shifted again at 5.9 s.
		Engine.Run(2.9f);
		Assert.Equal(1, car.currentGear);
		Engine.Run(0.2f);
		Assert.Equal(2, car.currentGear);
		Engine.Run(2.8f);
		Assert.Equal(2, car.currentGear);
	}

	[Fact]
	public void TheCarFollowsThePathNodeByNodeAndWrapsAtTheLast ()
	{
		CarScript car = Car();
		Assert.Equal(4, car.path.nodes.Count);
		Assert.Equal(30, car.path.nodes[0].position.z);
		car.transform.position = new Vector3(0, 0, 25);
		// At z 25 the car still aims at node 0, the first of four at z 30; at z 21 it has moved on
		// to node 1, and a repeated call advances no further.
		car.UpdateDum();
		Assert.Equal(0, car.currentPathObj);
		Assert.Equal(17.5f, car.dummyPosRef.position.z);
		car.transform.position = new Vector3(0, 0, 21);
		car.UpdateDum();
		Assert.Equal(1, car.currentPathObj);
		Assert.Equal(1, car.carPos);
		Assert.Equal(9, car.retour);
		car.UpdateDum();
		Assert.Equal(1, car.currentPathObj);
		car.currentPathObj = 3;
		car.transform.position = new Vector3(0, 0, 29);
		car.UpdateDum();
		// From the last node, index 3, the next step wraps to node 0.
		Assert.Equal(0, car.currentPathObj);
	}

	[Fact]
	public void TheLanePositionMovesWithinItsLimitsAndGivesTheLane ()
	{
		CarScript car = Car();
		car.forceM = 0.5f;
		car.courbe = 1;
		car.retourLigne = true;
		// No frame runs here, so deltaTime is set by hand for MultipleF.
		Time.deltaTime = 0.2f;
		car.MultipleF();
		// With courbe 1 and deltaTime 0.2, forceM goes from 0.5 to 0.6 and courbe and retourLigne
		// are cleared; a courbe of -10 takes it down only to 0.05.
		Assert.Equal(0.6f, car.forceM);
		Assert.Equal(0, car.courbe);
		Assert.False(car.retourLigne);
		car.courbe = -10;
		car.MultipleF();
		Assert.Equal(0.05f, car.forceM);

		(float force, int lane)[] lanes = { (0.1f, 1), (0.3f, 2), (0.5f, 3), (0.205f, 3), (0.405f, 3) };
		foreach (var (force, lane) in lanes) {
			car.forceM = force;
			car.Ajustement();
			Assert.Equal(lane, car.lignePos);
		}

		// An obstacle ahead moves the car one lane over; the next lane waits for that move to end.
		car.lignePos = 1;
		car.obstacleIN = car.inL = true;
		car.Direction();
		Assert.Equal(2, car.lignePos);
		car.Direction();
		Assert.Equal(2, car.lignePos);
		// Clearing move ends the lane change, so the next call may move again.
		car.move = false;
		car.Direction();
		Assert.Equal(3, car.lignePos);
	}

	[Fact]
	public void VoitureStopBrakesHardAndDriftsOut ()
	{
		CarScript car = Car();
		car.currentGear = 5;
		car.VoitureStop();
		Assert.Equal(0, car.maxTorque);
		Assert.Equal(500000, car.brakePower);
		Assert.Equal(0, car.currentGear);
		Assert.Equal(0.1f, car.courbe);
		Assert.Equal(0.7f, car.limiteMax);
		car.enabled = true;
		Engine.Frame();
		Assert.Equal(1, car.currentGear);
	}

	[Fact]
	public void BrakeZonesBrakeBySpeedAndShiftDownByGear ()
	{
		CarScript car = Car();
		var zone = On<BrakeZone>();
		zone.ui = On<UI_elements>();
		// The UI object is inactive, so its own script is never woken in the frames run here.
		zone.ui.gameObject.SetActive(false);
		zone.ui.zoneFreinI = On<Image>();
		zone.brakeForce = 2;
		zone.sortiePointCorde = 0.3f;
		Collider body = car.GetComponent<Collider>();

		car.currentCarTour = 1;
		car.currentSpeed = 100;
		car.currentGear = 2;
		// On lap 1 the zone shifts down one gear and shows the image without braking.
		zone.SendMessage("OnTriggerEnter", body);
		Assert.Equal(0, car.brakePower);
		Assert.Equal(1, car.currentGear);
		Assert.True(zone.ui.zoneFreinI.enabled);

		car.currentCarTour = 2;
		car.currentGear = 5;
		zone.SendMessage("OnTriggerEnter", body);
		Assert.Equal(200, car.brakePower);
		Assert.Equal(4, car.currentGear);
		// Later downshifts are spaced: gear 3 by 1.3 s after entry, gear 2 by 2.1 s.
		Engine.Run(1.3f);
		Assert.Equal(3, car.currentGear);
		Engine.Run(0.8f);
		Assert.Equal(2, car.currentGear);
		car.currentSpeed = 200;
		car.currentGear = 3;
		zone.SendMessage("OnTriggerEnter", body);
		Assert.Equal(2000, car.brakePower);

		car.dragF = 0.04f;
		zone.SendMessage("OnTriggerExit", body);
		Assert.Equal(0, car.brakePower);
		Assert.Equal(0.04f, car.GetComponent<Rigidbody>().drag);
		Assert.False(zone.ui.zoneFreinI.enabled);
		Assert.NotEqual(0.3f, car.pCorde);
		// Exit restores drag and the brake at once, but pCorde reaches sortiePointCorde only
		// within 0.6 s.
		Engine.Run(0.6f);
		Assert.Equal(0.3f, car.pCorde);

		var pre = On<PreBrakeZone>();
		pre.prePointCorde = -0.1f;
		pre.preBrakeForce = 3;
		car.currentSpeed = 50;
		pre.SendMessage("OnTriggerEnter", body);
		Assert.Equal(-0.1f, car.pCorde);
		Assert.Equal(150, car.brakePower);
		Assert.Equal(0.05f, car.GetComponent<Rigidbody>().drag);
	}

	[Fact]
	public void LaneTriggersFollowTheCollidersInsideButNotTheTerrain ()
	{
		CarScript car = Car();
		var other = On<Collider>("other");
		var terrain = On<Collider>("terrain");
		terrain.tag = "Terrain";
		var right = On<DroitCollTrigger>();
		right.carF = car;
		var left = On<GaucheCollTrigger>();
		left.car = car;
		var front = On<FrontCollTrigger>();
		front.car = car;
		// Each lane trigger gets the Terrain-tagged collider and an untagged one; only the
		// untagged one counts, so leaving the terrain keeps the flags and leaving the other clears
		// them.
		foreach (Component t in new Component[] { right, left, front }) {
			t.SendMessage("OnTriggerEnter", terrain);
			t.SendMessage("OnTriggerEnter", other);
		}
		Assert.True(car.outL && right.In && car.inL && car.obstacleIN && front.inT);
		foreach (Component t in new Component[] { right, left, front }) t.SendMessage("OnTriggerExit", terrain);
		Assert.True(car.outL && car.inL && car.obstacleIN);
		foreach (Component t in new Component[] { right, left, front }) t.SendMessage("OnTriggerExit", other);
		Assert.False(car.outL || right.In || car.inL || car.obstacleIN || front.inT);

		var colle = On<TriggerColle>();
		colle.car = car.gameObject;
		colle.valeurDcolle = 0.2f;
		car.courbe = -0.125f;
		car.pCorde = 0.4f;
		// TriggerColle zeroes courbe and pCorde while inside and restores their earlier values on
		// exit.
		colle.SendMessage("OnTriggerEnter", other);
		Assert.Equal(0.2f, car.valeurColle);
		Assert.Equal(0, car.courbe);
		Assert.Equal(0, car.pCorde);
		colle.SendMessage("OnTriggerExit", other);
		Assert.Equal(0, car.valeurColle);
		Assert.Equal(-0.125f, car.courbe);
		Assert.Equal(0.4f, car.pCorde);

		var centre = On<TriggerCentre>();
		centre.all = new GameObject("all");
		centre.all.SetActive(false);
		centre.SendMessage("OnTriggerEnter", terrain);
		Assert.False(centre.all.activeSelf);
		centre.SendMessage("OnTriggerEnter", other);
		Assert.True(centre.all.activeSelf);

		var gone = On<desactivate>();
		Engine.Frame();
		gone.SendMessage("OnTriggerExit", other);
		Assert.True(gone.gameObject.activeSelf);
		// Only an exit by a collider tagged AI deactivates the object.
		other.tag = "AI";
		gone.SendMessage("OnTriggerExit", other);
		Assert.False(gone.gameObject.activeSelf);

		var dep = On<DepColl>();
		// DepColl is only checked for running 1.1 s with no exception reaching Engine.errors.
		dep.SendMessage("OnTriggerStay", terrain);
		dep.SendMessage("OnTriggerExit", other);
		Engine.Run(1.1f);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void TheBrakeTriggerChoosesItsSideFromBothCars ()
	{
		CarScript me = Car(), them = Car("Ennemi");
		var brake = On<TriggerFreins>();
		brake.car = me.gameObject;
		them.transform.position = new Vector3(0, 0, 15);
		Collider other = them.GetComponent<Collider>();

		me.currentSpeed = 100;
		them.currentSpeed = 120;
		// A faster car gives side -1, a slower braking one side 1, and exit resets it to 0.
		brake.SendMessage("OnTriggerStay", other);
		Assert.Equal(-1, brake.side);
		Assert.Equal(0.8f, brake.modif, 4);
		them.currentSpeed = 80;
		them.brakePower = 10;
		brake.SendMessage("OnTriggerStay", other);
		Assert.Equal(1, brake.side);
		brake.SendMessage("OnTriggerExit", other);
		Assert.Equal(0, brake.side);
		Assert.Same(them.gameObject, brake.GetClosestObject("Ennemi"));
	}

	[Fact]
	public void RaceTriggersPaceTheOpponentAgainstThePlayer ()
	{
		CarScript player = Car(), rival = Car("Opposant");
		var gest = On<courseGest>();
		gest.player = player;
		Collider body = rival.GetComponent<Collider>();
		player.currentGear = 3;
		rival.currentGear = 3;
		gest.SendMessage("OnTriggerEnter", body);
		// A rival's entry shifts it up once; a second entry leaves gear 4, and the player's own
		// collider shifts nothing.
		Assert.Equal(4, rival.currentGear);
		gest.SendMessage("OnTriggerEnter", body);
		Assert.Equal(4, rival.currentGear);
		player.carPos = 5;
		rival.carPos = 4;
		gest.SendMessage("OnTriggerStay", body);
		Assert.Equal(0.01f, rival.dragF);
		rival.carPos = 6;
		gest.SendMessage("OnTriggerStay", body);
		Assert.Equal(0.045f, rival.dragF);
		gest.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		Assert.Equal(3, player.currentGear);

		var check = On<masterCheckP>();
		check.player = player;
		check.source = host.source;
		host.source.currentCourseMS = 12;
		host.source.masterSeriesInfo[12].etatRec = 5;
		check.SendMessage("OnTriggerStay", body);
		// With course 12's etatRec at 5 the checkpoint gives dragF 0.03; with etatRec 3 and carPos
		// 1 it stays 0.03.
		Assert.Equal(0.03f, rival.dragF);
		host.source.masterSeriesInfo[12].etatRec = 3;
		rival.carPos = 1;
		check.SendMessage("OnTriggerStay", body);
		Assert.Equal(0.03f, rival.dragF);
	}

	[Fact]
	public void TheRaceCameraFollowsBehindTheCarAndZoomsWithSpeed ()
	{
		CarScript car = Car();
		car.transform.eulerAngles = new Vector3(0, 90, 0);
		car.GetComponent<Rigidbody>().velocity = new Vector3(20, 0, 0);
		var cam = On<CarcameraScript>("camera");
		var lens = cam.gameObject.AddComponent<UnityEngine.Camera>();
		cam.car = car.transform;
		cam.zoomMax = 0.5f;
		cam.timeMax = 1;
		Engine.Run(3);
		// After 3 s the camera sits at (-6.4, 1.4, 0) behind the car facing +x, looks at it, and
		// has a field of view of 64.
		Assert.Equal(-6.4f, cam.transform.position.x, 2);
		Assert.Equal(1.4f, cam.transform.position.y, 2);
		Assert.Equal(0, cam.transform.position.z, 2);
		Assert.Equal((car.transform.position - cam.transform.position).normalized.ToString(), cam.transform.forward.ToString());
		Assert.Equal(64, lens.fieldOfView, 3);

		cam.zoomRatio = 1;
		// zoomRatio 1 gives zoomRatioFact 0.5 and a field of view of 70 after 0.5 s, then falls
		// back to 0.2 within 5 more seconds.
		Engine.Run(0.5f);
		Assert.Equal(0.5f, cam.zoomRatioFact);
		Assert.Equal(70, lens.fieldOfView, 3);
		Engine.Run(1.2f);
		Assert.True(cam.zoomRatioFact < 0.5f);
		Engine.Run(5);
		Assert.Equal(0.2f, cam.zoomRatioFact);

		var tracker = On<cameraTracker>();
		tracker.source1 = car.transform;
		tracker.source2 = new GameObject("other").transform;
		tracker.source2.position = new Vector3(4, 0, 10);
		tracker.obj = new GameObject("obj").transform;
		Engine.Frame();
		// The expected (2, 0, 5) is half of source2's (4, 0, 10).
		Assert.Equal(new Vector3(2, 0, 5).ToString(), tracker.obj.position.ToString());
	}
}
