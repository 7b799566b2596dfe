using UnityEngine;
using Xunit;

public class TitleTests : SceneTest
{
	static UI_Main StartTitle()
	{
		UI_Main ui = TitleScene.Build();
		Host.Step(2);
		Host.Tap(new Vector2(480, 320));
		return ui;
	}

	[Fact]
	public void T2_Options()
	{
		UI_Main ui = StartTitle();
		TitleScene.Tap("Btn_Option");
		Assert.True(ui._CompareLevel(LevelName.option));

		TitleScene.Tap("Btn_TiltOff");
		Assert.Equal(1, Global.controlMethod);
		Texture dimmed = GameObject.Find("Btn_TiltOn").renderer.material.mainTexture;
		Assert.NotNull(dimmed);
		Assert.Equal(dimmed, GameObject.Find("Btn_TiltMid").renderer.material.mainTexture);
		Assert.NotEqual(dimmed, GameObject.Find("Btn_TiltOff").renderer.material.mainTexture);

		TitleScene.Tap("Btn_TiltMid");
		Assert.Equal(2, Global.controlMethod);
		Assert.Equal(dimmed, GameObject.Find("Btn_TiltOff").renderer.material.mainTexture);
		Assert.Empty(Host.errors);
	}
}
