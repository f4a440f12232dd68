' Methods that the proxy classes of the entities listed in EntityMethods.xlsx get: column D names the method here,
' column C the name it takes in the class. The generators copy a Visual Basic method's declaration line only, so
' there are none yet.

Imports Microsoft.Xrm.Sdk

Namespace ProxyClassNameSpace
    Public MustInherit Class EntityMethods
        Inherits Entity
    End Class
End Namespace
