using Xunit;
public class Smoke { [Fact] public void Runs() { var d = new ProRevealLogZip.ProRevealLogDefinition(); Assert.Equal("Collect Log Files", d.Title); } }
