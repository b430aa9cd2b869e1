namespace GaltaZa.ExpressionBuilder.Api;

/// <summary>
/// Defines how a statement is joined to the next statement of a filter.
/// </summary>
public enum Connector
{
    /// <summary>Both statements must match.</summary>
    And,

    /// <summary>Either statement may match.</summary>
    Or
}
