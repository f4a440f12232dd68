using System;
using System.Linq;
using System.Text;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common.ProxyClasses;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// The intellisense of a form from version 6 of the intellisense files on: a class of the form whose getters
    /// return its attributes and controls typed by the attributes' types, as TypeScript, or as ES6 JavaScript
    /// documented for the editor.
    /// </summary>
    public class TypeScriptFormHelper
    {
        #region Member Variables

        private readonly Version _organizationVersion;
        private readonly EntityMetadata _entityMetadata;

        #endregion

        #region Constructors

        public TypeScriptFormHelper(Version organizationVersion, EntityMetadata entityMetadata)
        {
            _organizationVersion = organizationVersion;
            _entityMetadata = entityMetadata;
        }

        #endregion

        #region Public Methods

        public string GetTypeScriptIntellisenseCode(SystemForm form)
        {
            FormIntellisense intellisense = new FormIntellisense(form, _entityMetadata);
            StringBuilder code = new StringBuilder();
            code.Append(FormIntellisense.Header("TypeScript intellisense", intellisense.EntityLogicalName, intellisense.FormName, _organizationVersion));
            code.AppendLine($"export class {intellisense.TypeName} {{");
            foreach (FormIntellisense.FormControl attribute in intellisense.Attributes)
            {
                code.AppendLine($"    /** {attribute.DisplayName} */");
                code.AppendLine($"    static get {attribute.Attribute}(): Xrm.Page.{attribute.XrmAttributeType} {{ return <Xrm.Page.{attribute.XrmAttributeType}>Xrm.Page.getAttribute(\"{attribute.Attribute}\"); }}");
            }
            foreach (FormIntellisense.FormControl control in intellisense.Controls)
            {
                code.AppendLine($"    static get {ControlMember(control)}(): Xrm.Page.{control.XrmControlType} {{ return <Xrm.Page.{control.XrmControlType}>Xrm.Page.getControl(\"{control.Id}\"); }}");
            }
            code.AppendLine("}");
            return code.ToString();
        }

        public string GetJavaScriptIntellisenseCode(SystemForm form)
        {
            FormIntellisense intellisense = new FormIntellisense(form, _entityMetadata);
            StringBuilder code = new StringBuilder();
            code.Append(FormIntellisense.Header("JavaScript intellisense", intellisense.EntityLogicalName, intellisense.FormName, _organizationVersion));
            code.AppendLine("/// <reference path=\"Xrm.d.ts\" />");
            code.AppendLine($"class {intellisense.TypeName} {{");
            foreach (FormIntellisense.FormControl attribute in intellisense.Attributes)
            {
                code.AppendLine($"    /** {attribute.DisplayName} @returns {{Xrm.Page.{attribute.XrmAttributeType}}} */");
                code.AppendLine($"    static get {attribute.Attribute}() {{ return Xrm.Page.getAttribute(\"{attribute.Attribute}\"); }}");
            }
            foreach (FormIntellisense.FormControl control in intellisense.Controls)
            {
                code.AppendLine($"    /** @returns {{Xrm.Page.{control.XrmControlType}}} */");
                code.AppendLine($"    static get {ControlMember(control)}() {{ return Xrm.Page.getControl(\"{control.Id}\"); }}");
            }
            code.AppendLine("}");
            return code.ToString();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The member of a control: its id, prefixed so that it differs from its attribute's.
        /// </summary>
        private static string ControlMember(FormIntellisense.FormControl control)
        {
            return "control_" + control.Id;
        }

        #endregion
    }
}
