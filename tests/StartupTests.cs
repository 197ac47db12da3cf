/*
 * Xunit tests that build a scripted Host through Fresh, drive it with text commands or direct
 * spawns, and step frames before checking shared static state such as Engine.sceneName,
 * GL.triangles and the effect components. The effect tests set Time.deltaTime before spawning so
 * that each frame advances a known step. The StorageHelper tests call its static methods directly,
 * without a host.
 */
using UnityEngine;
using Xunit;

public class PreloaderTests
{
	/// <summary>
	/// Each case pairs a device model and screen width with the scene expected after one frame, and
	/// the Preloader script is expected to be gone by then.
	/// </summary>
	[Theory]
	[InlineData("iPhone4,1", 1136, "GameScenePh4s")]
	[InlineData("iPhone5,2", 1136, "GameScenePh5")]
	[InlineData("iPad2,1", 1024, "GameScenePad")]
	[InlineData("iPad3,1", 2048, "GameScenePadHD")]
	[InlineData("iPhone3,1", 960, "GameScenePh")]
	public void PicksSceneByModelThenWidth(string model, int width, string scene)
	{
		Host host = Fresh.Host(width, 640);
		host.Run("send Preloader CallUnityFromCurrentDevice " + model);
		host.Run("frames 1");
		Assert.Equal(scene, Engine.sceneName);
		Assert.Null(Fresh.Script<Preloader>());
	}
}

public class EffectTests
{
	[Fact]
	public void GaugeDrawsHalfArcInRed()
	{
		Host host = Fresh.Host();
		// With percentage 0.5 and this camera setup, the draw is expected to give 181 triangles, a
		// red first triangle, and a first vertex whose y is 0.5.
		host.Run("spawn OGL graphEnabled=true percentage=0.5 isRed=true cameraHeight=640 visibleScreenWidth=960 radiusX=100 radiusY=100");
		host.Run("frames 1");
		Assert.Equal(181, GL.triangles.Count);
		Assert.Equal(new Color(1f, 0f, 0f), GL.triangles[0].color);
		Assert.Equal(0.5f, GL.triangles[0].a.y, 3);
	}

	[Fact]
	public void GaugeDrawsNothingWhenDisabledOrWithoutMaterial()
	{
		Host host = Fresh.Host();
		// A dictionary spawn leaves graphEnabled unset, so nothing should draw. The test then
		// enables the graph but clears the material, so it checks both conditions that block
		// drawing.
		OGL off = (OGL)host.Spawn(typeof(OGL), new System.Collections.Generic.Dictionary<string, object> { { "percentage", "1" } });
		host.Run("frames 1");
		Assert.Empty(GL.triangles);
		Fresh.Set(off, "graphEnabled", true);
		off.mat = null;
		host.Run("frames 1");
		Assert.Empty(GL.triangles);
	}

	[Fact]
	public void LightingBlinksThenStaysOn()
	{
		Host host = Fresh.Host();
		Time.deltaTime = 0.05f;
		LightingScript s = (LightingScript)host.Spawn(typeof(LightingScript), new System.Collections.Generic.Dictionary<string, object>());
		Renderer r = s.effect.GetComponent<Renderer>();
		// Each Frames(1) adds 0.05 s, so entry i samples the renderer at 0.05 × (i + 1) seconds.
		bool[] seen = new bool[12];
		for (int i = 0; i < 12; i++) { host.Frames(1); seen[i] = r.enabled; }
		// 0.05 .. 0.6 s: off before 0.15, on to 0.25, off to 0.5, on after.
		Assert.Equal(new[] { false, false, true, true, true, false, false, false, false, true, true, true }, seen);
	}

	[Fact]
	public void PlaneStaysClearThenFadesAndStretches()
	{
		Host host = Fresh.Host();
		// With 0.25 s frames, the expected scale after two frames is 1 + 2 × 900 × 0.25 = 451, and
		// alpha reads 0.75. After seven frames (1.75 s), alpha is back to 0.
		Time.deltaTime = 0.25f;
		PlaneScript s = (PlaneScript)host.Spawn(typeof(PlaneScript), new System.Collections.Generic.Dictionary<string, object>());
		Material m = s.GetComponent<Renderer>().material;
		host.Frames(1);
		Assert.Equal(0f, m.GetColor("_TintColor").a);
		Assert.Equal(1f, s.effect.transform.localScale.x);
		host.Frames(2);
		Assert.Equal(0.75f, m.GetColor("_TintColor").a, 3);
		Assert.Equal(1f + 2 * 900f * 0.25f, s.effect.transform.localScale.x, 3);
		host.Frames(4);
		Assert.Equal(0f, m.GetColor("_TintColor").a);
	}

	[Theory]
	[InlineData(90f, 0f, 90f)]
	[InlineData(0f, 90f, 0f)]
	[InlineData(45f, 0f, 0f)]
	public void PlaneGoMovesByRotation(float z, float dx, float dy)
	{
		Host host = Fresh.Host();
		Time.deltaTime = 0.1f;
		PlaneScriptGO s = (PlaneScriptGO)host.Spawn(typeof(PlaneScriptGO), new System.Collections.Generic.Dictionary<string, object>());
		s.effect.transform.eulerAngles = new Vector3(0f, 0f, z);
		host.Frames(1);
		Assert.Equal(dx, s.effect.transform.position.x, 3);
		Assert.Equal(dy, s.effect.transform.position.y, 3);
	}
}

public class StorageHelperTests
{
	[Fact]
	public void SetMapGivesElevenValuesAndZerosOutside()
	{
		float[] first = StorageHelper.SetMap(0, 5f, 7f);
		// Index 0 gives these eleven values for both argument pairs, and index -1 gives eleven
		// zeros.
		Assert.Equal(new[] { -366f, -470f, -270f, -250f, -310f, -300f, 59.5f, 59.5f, 0f, 206f, 1f }, first);
		Assert.Equal(first, StorageHelper.SetMap(0, 0f, 0f));
		Assert.Equal(new float[11], StorageHelper.SetMap(-1, 0f, 0f));
	}

	[Fact]
	public void CodesRoundTripAndFallBack()
	{
		// DecodeToDB maps 0 to 29 onto one character and DecodeVariables reverses it. Out-of-range
		// ints fall back to "a", and 'z' falls back to 10.
		for (int i = 0; i < 30; i++)
		{
			string code = StorageHelper.DecodeToDB(i);
			Assert.Equal("0123456789abcdefghijklmnopqrst"[i].ToString(), code);
			Assert.Equal(i, StorageHelper.DecodeVariables(code[0]));
		}
		Assert.Equal("a", StorageHelper.DecodeToDB(30));
		Assert.Equal("a", StorageHelper.DecodeToDB(-1));
		Assert.Equal(10, StorageHelper.DecodeVariables('z'));
	}

	[Fact]
	public void UniqueIdIsFifteenOfDigitsAndLetters()
	{
		string id = StorageHelper.CreateNewUniqueID();
		Assert.Matches("^[0-9a-z]{15}$", id);
		Assert.NotEqual(id, StorageHelper.CreateNewUniqueID());
	}
}
