using UnityEngine;
using Xunit;

public class StageTests : SceneTest
{
	public StageTests() { StageScene.ResetGlobals(); }

	[Fact]
	public void S1_RunAStage()
	{
		StageScene.Build(level: 2);
		Host.Step();
		Assert.NotNull(GameObject.Find("loading(Clone)"));
		StageScene.RunUntil(() => StageScene.Is(PlayLevel.video));
		Host.Step(30);
		Assert.Null(GameObject.Find("loading(Clone)"));
		Assert.Equal("Normal", StageScene.TextOf("introDesc/difficultyText"));
		Assert.NotNull(GameObject.Find("introDesc/difficulty/difficulty03"));
		Assert.Null(GameObject.Find("introDesc/difficulty/difficulty01"));
		Assert.Equal("35", StageScene.TextOf("introDesc/limitTime01"));
		Assert.Equal("-.--", StageScene.TextOf("introDesc/bestRecordNum"));

		StageScene.Tap("Btn_Skip");
		Assert.True(StageScene.Is(PlayLevel.count));
		Assert.Null(GameObject.Find("introCam"));
		Host.Step(170);
		Assert.True(StageScene.Is(PlayLevel.count));
		StageScene.RunUntil(() => StageScene.Is(PlayLevel.play), 20);

		Input.acceleration = new Vector3(0f, -1f, 0f);
		Host.Step(60);
		Assert.Equal(270f, StageScene.Runner.transform.eulerAngles.y, 0);
		Assert.InRange(float.Parse(StageScene.TextOf("GUICamera/timeRecord/timeNumber")), 0.95f, 1.01f);
		Assert.NotEqual("0.0 m", StageScene.TextOf("GUICamera/UI_Anchor/meterIcon/meterNumber"));
		Global.controlMethod = 1;
		Host.Step(60);
		Assert.Equal(90f, StageScene.Runner.transform.eulerAngles.y, 0);
		Assert.Empty(Host.errors);
	}
}
