/*
 * Drives the level scenes through the scripted command runner and checks the loading screen, the
 * translated panels, the pause, menu and next buttons, the engine start sound and the graphics
 * quality settings. Each test sets prefs or loads a level, runs frames, clicks or touches, then
 * reads component state, the loaded level's name and Time.timeScale.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Scene
{
	[Theory]
	[InlineData(3, 2, "oyunici43", "tryama")]
	[InlineData(45, 0, "oyunici", "loading")]
	[InlineData(0, 2, "loading", "tryama")]
	public void LoadingScreenOpensTheSavedLevelAfterOneSecond(int bolum, int dil, string level, string image)
	{
		// The saved level number picks the scene: 3 opens oyunici43, 45 opens oyunici, and 0 stays
		// on loading. With dil 2 the image becomes tryama, while dil 0 keeps loading.
		Run("screen 800 600", $"pref dil {dil}", $"pref bolumsayısı {bolum}", "load loading", "frames 50");
		GUITexture loading = Get<GUITexture>("loading");
		// A 200 by 40 inset whose x of -100 is minus half its width, which centres it
		// horizontally.
		Assert.Equal(new Rect(-100f, -160f, 200f, 40f), loading.pixelInset);
		Assert.Equal(image, loading.texture.name);
		Assert.Equal("loading", Application.loadedLevelName);
		// After 50 frames the loading scene is still open, and this single extra frame switches
		// it.
		Run("frames 1");
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Theory]
	[InlineData("crashed", 2, "tryama")]
	[InlineData("good", 2, "tryama")]
	[InlineData("siyahpausedac", 2, "tryama")]
	[InlineData("crashed", 0, "crashed")]
	[InlineData("good", 0, "good")]
	[InlineData("siyahpausedac", 0, "siyahpausedac")]
	public void PanelSizesItselfWhenShownAndTakesTheTranslatedImage(string panel, int dil, string image)
	{
		Run($"pref dil {dil}");
		Level();
		Run($"active {panel} true", "frames 1");
		GUITexture texture = Get<GUITexture>(panel);
		// Both values come from the 800 pixel screen width: x is -800/5.21, about -153.6, and
		// width is 800/2.608, about 306.7, while y and height are fixed.
		Assert.Equal(-800f / 5.21f, texture.pixelInset.x);
		Assert.Equal((-66f, 800f / 2.608f, 160f), (texture.pixelInset.y, texture.pixelInset.width, texture.pixelInset.height));
		Assert.Equal(image, texture.texture.name);
	}

	[Fact]
	public void PauseButtonFreezesTheGameAndSwapsTheControlsForThePausePanel()
	{
		Level();
		// A click away from the pause button leaves the game running and bariyer set.
		Click(100f, 500f);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Get<paused>("paused").bariyer);
		Click(736f, 480f);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Get<paused>("paused").bariyer);
		foreach (string shown in new[] { "siyahpausedac", "rest", "men", "resum" })
		{
			Assert.True(Get<Transform>(shown).gameObject.activeSelf, shown);
		}
		foreach (string hidden in new[] { "zoomin", "zoomout", "fren", "gaz", "vites", "kameracevir1", "kameracevir2", "kameracevir3", "kameracevir4", "Direksiyon", "direkkaldirma", "paused" })
		{
			Assert.False(Get<Transform>(hidden).gameObject.activeSelf, hidden);
		}
	}

	[Fact]
	public void MenuButtonRestoresTimeAndOpensTheLevelMenu()
	{
		Level();
		Click(736f, 480f);
		// This click happens while paused, so timeScale is 0 until the menu button puts it back to
		// 1.
		Click(300f, 300f);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("bolumsec", Application.loadedLevelName);
	}

	[Fact]
	public void NextButtonOpensTheNextLevelOnATouchThatBeginsOnIt()
	{
		Level();
		Time.timeScale = 0f;
		// The touch begins off the button at x 600 and only moves onto it, so the level stays
		// oyunici45. A touch that begins on the button then opens oyunici44.
		Run("active next true", "frames 1", "touch 0 600 300 Began", "frames 1", "touch 0 500 300 Moved", "frames 1");
		Assert.Equal("oyunici45", Application.loadedLevelName);
		Run("touch 0 500 300 Began", "frames 1");
		Assert.Equal("oyunici44", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
	}

	[Theory]
	[InlineData("oyunici31")]
	[InlineData("oyunici16")]
	[InlineData("oyunici")]
	public void NextButtonOnALastLevelOpensTheLevelMenu(string level)
	{
		Run("screen 800 600", $"load {level}", "active next true", "frames 1", "touch 0 500 300 Began", "frames 1");
		Assert.Equal("bolumsec", Application.loadedLevelName);
	}

	[Fact]
	public void EngineStartSoundPlaysOncePerRequest()
	{
		Level();
		// One frame plays the clip and clears sesibaslat, so the next frame adds no second play.
		Run("set ses arabacalistirmasesi sesibaslat true", "frames 1");
		Assert.Equal(new[] { "baslamasesi" }, AudioSource.played.ConvertAll(clip => clip.name));
		Assert.False(Get<arabacalistirmasesi>("ses").sesibaslat);
		Run("frames 1");
		Assert.Single(AudioSource.played);
	}

	[Theory]
	[InlineData(1, false, "shaderlow", false, "shaderlow", false, "shaderlow")]
	[InlineData(2, true, "shaderhigh", false, "shadernormal", false, "shaderhigh")]
	[InlineData(3, true, "shaderhigh", true, "shaderhigh", true, "shaderhigh")]
	[InlineData(4, false, "shaderlow", false, "shaderlow", false, "shaderlow")]
	public void GraphicsQualitySetsShadersAndShadows(int grafik, bool carShadows, string cevre, bool cevreShadows, string engeller, bool engellerShadows, string sinyal)
	{
		Level();
		// Quality 1 is applied for a frame before the row's value, so every row starts from the
		// low shaders without shadows.
		Run("set butunislemler butunislemler grafik 1", "frames 1", $"set butunislemler butunislemler grafik {grafik}", "frames 1");
		Assert.Equal(carShadows, Get<Renderer>("car").castShadows);
		Assert.Equal((cevre, cevreShadows), (Get<Renderer>("cevre").material.shader.name, Get<Renderer>("cevre").castShadows));
		Assert.Equal((engeller, engellerShadows), (Get<Renderer>("engeller").material.shader.name, Get<Renderer>("engeller").castShadows));
		Assert.Equal(sinyal, Get<Renderer>("sinyal").material.shader.name);
		Assert.True(Get<Renderer>("sinyal").castShadows);
	}
}
