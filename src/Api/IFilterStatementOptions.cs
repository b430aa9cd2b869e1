namespace GaltaZa.ExpressionBuilder.Api;

/// <summary>
/// The options handed to a filter with a statement.
/// </summary>
public interface IFilterStatementOptions
{
}
