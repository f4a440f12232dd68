Imports System.Windows
Imports System.Windows.Controls

' In the project's root namespace, $safeprojectname$.
Public Class App
    Inherits Application

    Public Sub New()
        AddHandler Startup, Sub(sender, e) RootVisual = New Grid()
    End Sub
End Class
