using GaltaZa.ExpressionBuilder.Tests;
using Xunit;

namespace GaltaZa.ExpressionBuilder.Operations.Tests;

// In this namespace the Between extensions of GaltaZa.ExpressionBuilder.Operations are found first.
public class OperationsBetweenTests
{
    [Fact]
    public void TypedFilterBetweenFromOperations()
    {
        var filter = new Filter<Person>();
        filter.Between(p => p.Pay, 3000m, 5000m).And().Between("Grade", 1, 1);
        Assert.Equal(new[] { "Bob", "Dee" }, Person.Matching(filter));
    }
}
