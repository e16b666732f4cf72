using Xunit;

public class Play {
	[Fact]
	public void Builds () {
	}
}
