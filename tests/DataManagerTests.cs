using Xunit;

[Collection("game")]
public class DataManagerTests
{
    private readonly GameFixture game;

    public DataManagerTests(GameFixture game)
    {
        this.game = game;
    }

    [Fact]
    public void NameAndPkColoursFollowTheirTables()
    {
        DataManager data = UnitySingleton<DataManager>.Instance;
        Assert.Equal("[a335ee]", data.GetNameColor(4));
        Assert.Equal(string.Empty, data.GetNameColor(8));
        Assert.Equal("Epic", data.GetNameQuailty(4));
        Assert.Equal(string.Empty, data.GetNameQuailty(7));
        Assert.Equal("[ff0000]", data.GetPKColor(3));
        Assert.Equal(string.Empty, data.GetPKColor(2));
    }
}
