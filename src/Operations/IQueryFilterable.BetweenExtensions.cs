/*
 * Offers the same sixteen Between overloads for the non-generic IQueryFilterable, each calling
 * filter.Add with a new Between and an array of bounds. The expression overloads still declare
 * TClass and TPropertyType. A lambda's parameter type cannot be inferred from
 * Expression<Func<TClass, TPropertyType>> alone, so callers supply explicit type arguments or an
 * already typed expression. The string overloads drop TClass and its class constraint and take
 * only TPropertyType. Results are IQueryFilterableConnection when no connector is given and
 * IQueryFilterable when one is.
 */
using System;
using System.Linq.Expressions;

using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder.Operations
{
    public static class IQueryFilterableBetweenExtensions
    {
        /// <summary>
        /// TClass cannot be inferred from a lambda here, so a call looks like Between&lt;Person,
        /// int&gt;(p =&gt; p.Age, new[] { 18, 65 }, opts, Connector.Or). Add returns an
        /// IQueryFilterableConnection; only Connector.And leads to And(), and anything else leads
        /// to Or().
        /// </summary>
        public static IQueryFilterable Between<TClass, TPropertyType>(this IQueryFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, IFilterStatementOptions options, Connector connector)
            where TClass : class
        {
            var conn = filter.Add(propertyExpression, new Between(), value, options);
            return connector == Connector.And ? conn.And() : conn.Or();
        }

        /// <summary>
        /// The two bounds become a fresh array in argument order, and the connector is handed to
        /// Add instead of being applied here.
        /// </summary>
        public static IQueryFilterable Between<TClass, TPropertyType>(this IQueryFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options, Connector connector)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), new TPropertyType[] { value, value2 }, options, connector);
        }
		
        /// <summary>
        /// Without a connector, the IQueryFilterableConnection from Add is returned so the caller
        /// decides between And and Or.
        /// </summary>
        public static IQueryFilterableConnection Between<TClass, TPropertyType>(this IQueryFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, IFilterStatementOptions options)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), value, options);
        }

        public static IQueryFilterableConnection Between<TClass, TPropertyType>(this IQueryFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), new TPropertyType[] { value, value2 }, options);
        }		

        /// <summary>
        /// Neither options nor connector: Add gets only the expression, a new Between and the
        /// array.
        /// </summary>
        public static IQueryFilterableConnection Between<TClass, TPropertyType>(this IQueryFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), value);
        }

        public static IQueryFilterableConnection Between<TClass, TPropertyType>(this IQueryFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), new TPropertyType[] { value, value2 });
        }		
		
        /// <summary>
        /// Null options selects the connector-taking Add overload.
        /// </summary>
        public static IQueryFilterable Between<TClass, TPropertyType>(this IQueryFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, Connector connector)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), value, null, connector);
        }

        public static IQueryFilterable Between<TClass, TPropertyType>(this IQueryFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, Connector connector)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), new TPropertyType[] { value, value2 }, null, connector);
        }		

		#region string overloads
		
        /// <summary>
        /// The string overloads need no TClass, so TPropertyType is inferred from the values. For
        /// example, Between("Age", new[] { 18, 65 }, opts, Connector.And) infers int and chains
        /// with And().
        /// </summary>
        public static IQueryFilterable Between<TPropertyType>(this IQueryFilterable filter, string propertyExpression, TPropertyType[] value, IFilterStatementOptions options, Connector connector)
        {
            var conn = filter.Add(propertyExpression, new Between(), value, options);
            return connector == Connector.And ? conn.And() : conn.Or();
        }

        public static IQueryFilterable Between<TPropertyType>(this IQueryFilterable filter, string propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options, Connector connector)
        {
            // The values are packed as { value, value2 }. If they differ in type, inference of
            // TPropertyType must find a single type that both arguments convert to, or the call
            // does not compile.
            return filter.Add(propertyExpression, new Between(), new TPropertyType[] { value, value2 }, options, connector);
        }
		
        public static IQueryFilterableConnection Between<TPropertyType>(this IQueryFilterable filter, string propertyExpression, TPropertyType[] value, IFilterStatementOptions options)
        {
            return filter.Add(propertyExpression, new Between(), value, options);
        }

        public static IQueryFilterableConnection Between<TPropertyType>(this IQueryFilterable filter, string propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options)
        {
            return filter.Add(propertyExpression, new Between(), new TPropertyType[] { value, value2 }, options);
        }		

        /// <summary>
        /// The array is passed through unchanged, and no options are supplied.
        /// </summary>
        public static IQueryFilterableConnection Between<TPropertyType>(this IQueryFilterable filter, string propertyExpression, TPropertyType[] value)
        {
            return filter.Add(propertyExpression, new Between(), value);
        }

        public static IQueryFilterableConnection Between<TPropertyType>(this IQueryFilterable filter, string propertyExpression, TPropertyType value, TPropertyType value2)
        {
            return filter.Add(propertyExpression, new Between(), new TPropertyType[] { value, value2 });
        }		
		
        public static IQueryFilterable Between<TPropertyType>(this IQueryFilterable filter, string propertyExpression, TPropertyType[] value, Connector connector)
        {
            return filter.Add(propertyExpression, new Between(), value, null, connector);
        }

        /// <summary>
        /// Null options and the connector go to Add together with the packed pair.
        /// </summary>
        public static IQueryFilterable Between<TPropertyType>(this IQueryFilterable filter, string propertyExpression, TPropertyType value, TPropertyType value2, Connector connector)
        {
            return filter.Add(propertyExpression, new Between(), new TPropertyType[] { value, value2 }, null, connector);
        }			
		
		#endregion string overloads

    }
}
