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
}
