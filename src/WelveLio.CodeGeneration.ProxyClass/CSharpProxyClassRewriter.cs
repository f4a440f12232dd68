/*
 * Roslyn syntax rewriter that gives every constructor it visits the class name passed to its
 * constructor.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace WelveLio.CodeGeneration.ProxyClass
{
    public class CSharpProxyClassRewriter : CSharpSyntaxRewriter
    {
        private string _className = null;
        private string _nameSpaceName = null;

        /// <summary>
        /// The false argument tells the base rewriter not to descend into structured trivia.
        /// </summary>
        public CSharpProxyClassRewriter(string className, string nameSpaceName): base(false)
        {
            _className = className;
            _nameSpaceName = nameSpaceName;
        }

        public override SyntaxNode VisitConstructorDeclaration(ConstructorDeclarationSyntax node)
        {
            // Only the identifier changes; base is not called, so nodes inside the constructor are
            // not visited.
            return node.WithIdentifier(Microsoft.CodeAnalysis.CSharp.SyntaxFactory.Identifier(_className));
        }

        public override SyntaxNode VisitRegionDirectiveTrivia(RegionDirectiveTriviaSyntax node)
        {
            return base.VisitRegionDirectiveTrivia(node);
        }


    }
}
