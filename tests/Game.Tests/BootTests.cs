/*
 * Boots to the title screen and checks the first-boot state there: the policy panel is open and
 * Continue can't be pressed. It also checks that panels without text are reported in the Play
 * output when they open and close.
 */
using Xunit;
using UnityEngine;

public class BootTests
{
	[Fact]
	public void StartShowsLogoThenTitleWithTermsOnFirstBoot()
	{
		Play.Boot();
		Assert.Equal(1, Play.Data.PreviousScenesId);
		var title = Object.FindObjectOfType<TitleController>();
		Assert.True(title.PolicyPanel.activeSelf);
		Assert.False(title.ContinueButton.interactable);
	}

	[Fact]
	public void PanelsWithoutTextAreSeenWhenTheyOpenAndClose()
	{
		Assert.Contains("open: Canvas/PolicyPanel", Play.Boot());
		string output = Play.Do("tap OnClick_DisagreeButton");
		Assert.Contains("Canvas/NeedAgreePanel: (open)", output);
		Assert.Contains("Canvas/PolicyPanel: (closed)", output);
	}
}
