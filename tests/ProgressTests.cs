using Xunit;

public class ProgressTests
{
    [Fact]
    public void selectionAndUnlocksAreReadBackAfterARestart()
    {
        Game.start(null);
        AppModel.loadState();
        AppModel.setSelectedVehicleId(3);
        AppModel.updateUnlockedContent("02_race");
        Game.restart();
        Assert.Equal(3, AppModel.getSavedState().getSelectedVehicleId());
        Assert.Equal("MICRO_brown|01_time_attack|02_race|", AppModel.getSavedState().getUnloackedContent());
    }
}
