/*
 * Runs Between from the Operations namespace on a filter and on QueryFilterable, checking combined
 * matches and that three bounds are refused.
 */
using GaltaZa.ExpressionBuilder.Api;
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
        // Grade is int?; Between types its constants by the member, so 1 compares as int?. Pay
        // keeps Bob and Dee, and both have grade 1.
        filter.Between(p => p.Pay, 3000m, 5000m).And().Between("Grade", 1, 1);
        Assert.Equal(new[] { "Bob", "Dee" }, Person.Matching(filter));
    }
}

public class QueryFilterableTests
{
    [Fact]
    public void TypedQueryGivesOnlyItemsMatchingBoth()
    {
        var query = new QueryFilterable<Person>(Person.All.AsQueryable());
        query.Between(p => p.Age, 18, 65).And().Between("Pay", 3000m, 6000m);

        var names = new List<string>();
        // Enumeration and Count each rebuild the Where from the current statements.
        foreach (var person in query)
        {
            names.Add(person.Name);
        }
        Assert.Equal(new[] { "Bob", "Dee" }, names);
        Assert.Equal(2, query.Count());
    }

    [Fact]
    public void UntypedQueryGivesItemsMatchingEither()
    {
        IQueryFilterable query = new QueryFilterable<Person>(Person.All.AsQueryable());
        // Hired in 2022 gives Eve, and grade 1 gives Bob and Dee; Cast is needed because the
        // untyped interface is a plain IQueryable.
        query.Between((Person p) => p.Hired, new DateTime(2022, 1, 1), new DateTime(2022, 12, 31), Connector.Or).Between("Grade", 1, 1);
        Assert.Equal(new[] { "Bob", "Dee", "Eve" }, query.Cast<Person>().Select(p => p.Name));
    }

    [Fact]
    public void BoundCountOtherThanTwoIsRefusedAtBetween()
    {
        var query = new QueryFilterable<Person>(Person.All.AsQueryable());
        Assert.Throws<ArgumentOutOfRangeException>(() => query.Between(p => p.Age, new[] { 18, 40, 65 }));
    }
}
