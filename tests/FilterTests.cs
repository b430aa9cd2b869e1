/*
 * Checks Filter against five people: inclusive Between ends, dotted names, typed and untyped adds,
 * connector overloads, left-to-right joining, empty and reversed filters, and when bad bounds or
 * names fail. Matching builds the expression and runs it over All in order, so each expected array
 * lists names in source order.
 */
using GaltaZa.ExpressionBuilder.Api;
using Xunit;

namespace GaltaZa.ExpressionBuilder.Tests;

public record Address(string City, int Founded);

public record Person(string Name, int Age, decimal Pay, DateTime Hired, int? Grade, Address Home)
{
    public static readonly Person[] All =
    {
        new("Ann", 17, 2000m, new DateTime(2020, 1, 1), null, new Address("Rome", -753)),
        new("Bob", 18, 5000m, new DateTime(2021, 6, 1), 1, new Address("Boston", 1630)),
        new("Cid", 40, 6500m, new DateTime(2019, 3, 1), 2, new Address("London", 47)),
        new("Dee", 65, 3000m, new DateTime(2018, 9, 1), 1, new Address("Paris", -250)),
        new("Eve", 66, 6000m, new DateTime(2022, 2, 1), 3, new Address("Oslo", 1048)),
    };

    public static string[] Matching(IFilter filter) =>
        All.AsQueryable().Where(filter.ToExpression<Person>()).Select(p => p.Name).ToArray();
}

public class FilterTests
{
    [Fact]
    public void TypedBetweenByExpressionKeepsBothEnds()
    {
        var filter = new Filter<Person>();
        filter.Between(p => p.Age, 18, 65);
        Assert.Equal(new[] { "Bob", "Cid", "Dee" }, Person.Matching(filter));

        var byArray = new Filter<Person>();
        byArray.Between(p => p.Age, new[] { 18, 65 });
        Assert.Equal(new[] { "Bob", "Cid", "Dee" }, Person.Matching(byArray));
    }

    [Fact]
    public void TypedBetweenByDottedName()
    {
        var filter = new Filter<Person>();
        // Home.Founded is split on the dot; -753, 47 and -250 fall in range, while 1630 and 1048
        // do not.
        filter.Between("Home.Founded", -1000, 500);
        Assert.Equal(new[] { "Ann", "Cid", "Dee" }, Person.Matching(filter));
    }

    [Fact]
    public void UntypedFilterJoinsExpressionAndName()
    {
        IFilter filter = new Filter<Person>();
        // The explicit parameter type lets TClass be inferred for the untyped Add; age 17 or 18
        // gives Ann and Bob, and pay 6000 adds Eve.
        filter.Between((Person p) => p.Age, 17, 18, Connector.Or).Between("Pay", 5000m, 6000m);
        Assert.Equal(new[] { "Ann", "Bob", "Eve" }, Person.Matching(filter));
    }

    [Fact]
    public void ConnectorOverloadsMatchAndOrOnTheConnection()
    {
        var byConnector = new Filter<Person>();
        byConnector.Between(p => p.Age, 18, 40, Connector.Or).Between(p => p.Hired, new[] { new DateTime(2022, 1, 1), new DateTime(2022, 12, 31) }, null, Connector.And).Between("Pay", 5000m, 6000m);
        var byConnection = new Filter<Person>();
        byConnection.Between(p => p.Age, 18, 40).Or().Between(p => p.Hired, new DateTime(2022, 1, 1), new DateTime(2022, 12, 31)).And().Between("Pay", 5000m, 6000m);

        // Comparing expression text shows the Connector and null options forms build the same (Age
        // Or Hired) And Pay tree; Bob, Cid and Eve pass the first pair, and Cid's 6500 pay drops
        // him.
        Assert.Equal(byConnection.ToExpression<Person>().ToString(), byConnector.ToExpression<Person>().ToString());
        Assert.Equal(new[] { "Bob", "Eve" }, Person.Matching(byConnector));
    }

    [Fact]
    public void StatementsJoinLeftToRight()
    {
        var filter = new Filter<Person>();
        // Ann and Eve pass the Or pair; then Pay up to 3000 keeps only Ann's 2000.
        filter.Between(p => p.Age, 17, 17).Or().Between(p => p.Age, 66, 66).And().Between(p => p.Pay, 0m, 3000m);
        Assert.Equal(new[] { "Ann" }, Person.Matching(filter));
    }

    [Fact]
    public void ReversedBoundsMatchNothingAndAnEmptyFilterMatchesAll()
    {
        var reversed = new Filter<Person>();
        reversed.Between(p => p.Age, 65, 18);
        Assert.Empty(Person.Matching(reversed));
        // An empty filter gives x => true, so all five match.
        Assert.Equal(5, Person.Matching(new Filter<Person>()).Length);
    }

    [Fact]
    public void BoundCountOtherThanTwoIsRefusedAtBetween()
    {
        var filter = new Filter<Person>();
        // Add validates before storing, so the throw comes at the Between call, not at
        // ToExpression.
        Assert.Throws<ArgumentOutOfRangeException>(() => filter.Between(p => p.Age, new[] { 18 }));
        Assert.Throws<ArgumentOutOfRangeException>(() => filter.Between("Age", new[] { 18, 40, 65 }));
    }

    [Fact]
    public void UnknownNameFailsWhenTheExpressionIsBuilt()
    {
        var filter = new Filter<Person>();
        filter.Between("Salary", 1m, 2m);
        // The name is stored unchecked; only PropertyOrField, while the expression is built,
        // rejects it.
        Assert.Throws<ArgumentException>(() => filter.ToExpression<Person>());
    }
}
