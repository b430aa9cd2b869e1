/*
 * Builds a typed and an untyped filter over four books, prints each expression with the titles it
 * keeps, then runs the query example.
 */
using GaltaZa.ExpressionBuilder;
using GaltaZa.ExpressionBuilder.Api;

var books = new List<Book>
{
    new("Dune", 412, 9.99m, 1965),
    new("Emma", 474, 4.50m, 1815),
    new("Ubik", 202, 7.25m, 1969),
    new("Beowulf", 96, 3.00m, 1000),
};

var typed = new Filter<Book>();
// Keeps Emma by its year 1815 and Ubik by its 202 pages.
typed.Between(b => b.Pages, 100, 250).Or().Between("Year", 1800, 1900);
Print(typed);

IFilter untyped = new Filter<Book>();
// Only Dune has both price 9.99 and year 1965.
untyped.Between((Book b) => b.Price, 5m, 10m, Connector.And).Between("Year", 1960, 1966);
Print(untyped);

QueryExample.Run(books);

void Print(IFilter filter)
{
    var expression = filter.ToExpression<Book>();
    Console.WriteLine(expression);
    Console.WriteLine("  " + string.Join(", ", books.AsQueryable().Where(expression).Select(b => b.Title)));
}

record Book(string Title, int Pages, decimal Price, int Year);
