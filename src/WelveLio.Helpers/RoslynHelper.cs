using Microsoft.CodeAnalysis;
using System.Collections.Generic;

namespace WelveLio.Helpers
{
    public static class RoslynHelper
    {
        /// <summary>
        /// Gets the symbols of the base type and this type.
        /// </summary>
        /// <param name="namedType">The named type.</param>
        /// <returns>List&lt;INamedTypeSymbol&gt;.</returns>
        public static List<INamedTypeSymbol> GetBaseTypesAndThis(this INamedTypeSymbol namedType)
        {
            List<INamedTypeSymbol> types = new List<INamedTypeSymbol>();

            // Starts at the type and climbs the base chain, so class C : B gives [C, B, object]; a
            // null start gives an empty list.
            for (INamedTypeSymbol current = namedType; current != null; current = current.BaseType)
            {
                types.Add(current);
            }
            return types;
        }

        /// <summary>
        /// Gets the symbols of the base interfaces and this type.
        /// </summary>
        /// <param name="namedType">The named type.</param>
        /// <returns>List&lt;INamedTypeSymbol&gt;.</returns>
        public static List<INamedTypeSymbol> GetBaseInterfacesAndThis(this INamedTypeSymbol namedType)
        {
            List<INamedTypeSymbol> interfaces = new List<INamedTypeSymbol>();

            for (INamedTypeSymbol current = namedType; current != null; current = current.BaseType)
            {
                interfaces.AddRange(current.Interfaces);
            }
            return interfaces;
        }
    }
}
