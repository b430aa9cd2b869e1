/*
 * Filters a query over the books in place and prints its rebuilt expression and the titles it
 * yields.
 */
using GaltaZa.ExpressionBuilder;
using GaltaZa.ExpressionBuilder.Operations;

// Between on the query filterables comes from GaltaZa.ExpressionBuilder.Operations.
static class QueryExample
{
    public static void Run(List<Book> books)
    {
        var query = new QueryFilterable<Book>(books.AsQueryable());
        // Only Ubik, 1969 at 7.25, meets both.
        query.Between(b => b.Year, 1900, 2000).And().Between("Price", 5m, 8m);
        Console.WriteLine(query.Expression);
        Console.WriteLine("  " + string.Join(", ", query.Select(b => b.Title)));
    }
}
