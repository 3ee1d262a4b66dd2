/*
 * Composes LINQ filter expressions step by step: a query starts from True or False, and And or Or
 * append conditions, giving one lambda that a LINQ provider can translate. Both combinators call
 * the second lambda on the first lambda's parameter, so the result keeps a single parameter.
 */
using System;
using System.Linq;

using System.Linq.Expressions;

//Used for selecting entries from a LINQ linked table with multiple filters from a list.


namespace NorlaNo
{
    public static class PredicateBuilder
    {
        /// <summary>
        /// True is the neutral start for And chains (true AND x is x), and False is the neutral
        /// start for Or chains (false OR x is x).
        /// </summary>
        public static Expression<Func<T, bool>> True<T>() { return f => true; }
        public static Expression<Func<T, bool>> False<T>() { return f => false; }


        public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> expr1,
                                                Expression<Func<T, bool>> expr2)
        {
            // Invoke applies expr2 to expr1's parameter, and the new lambda reuses expr1's
            // parameter list, so expr2's own parameter never appears in the result.
            var invokedExpr = Expression.Invoke(expr2, expr1.Parameters.Cast<Expression>());
            return Expression.Lambda<Func<T, bool>>
                  (Expression.OrElse(expr1.Body, invokedExpr), expr1.Parameters);
        }

        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> expr1,
                                                        Expression<Func<T, bool>> expr2)
        {
            var invokedExpr = Expression.Invoke(expr2, expr1.Parameters.Cast<Expression>());
            return Expression.Lambda<Func<T, bool>>
                  (Expression.AndAlso(expr1.Body, invokedExpr), expr1.Parameters);
        }
    }
}
