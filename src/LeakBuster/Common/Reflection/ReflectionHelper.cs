using System;
using System.Linq.Expressions;

namespace LeakBuster.Common.Reflection
{
    /// <summary>
    /// Turns a property lambda (x => x.A.B) into its binding path ("A.B").
    /// </summary>
    public static class ReflectionHelper
    {
        public static string GetPath<T>(Expression<Func<T, object>> expression)
        {
            var body = expression.Body;
            var unary = body as UnaryExpression;
            if (unary != null && body.NodeType == ExpressionType.Convert)
            {
                body = unary.Operand;
            }

            var path = string.Empty;
            var member = body as MemberExpression;
            while (member != null)
            {
                path = path.Length == 0 ? member.Member.Name : member.Member.Name + "." + path;
                member = member.Expression as MemberExpression;
            }

            return path;
        }
    }
}
