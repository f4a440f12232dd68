using System;
using Microsoft.Crm.Sdk.Messages;
using WelveLio.Common.UI.Helpers;

namespace WelveLio.Common.ApplicationObjects
{
    /// <summary>
    /// One privilege of a role and its depth (an <see cref="ePrivilegeDepth"/> value, -1 when the role is to lose
    /// it), dirty while the depth differs from the one CRM has.
    /// </summary>
    public class RolePrivilegeContainer
    {
        #region Member Variables

        private int _savedDepth;
        private int _depth;

        #endregion

        #region Constructors

        /// <summary>
        /// A privilege the role has in CRM.
        /// </summary>
        public RolePrivilegeContainer(RolePrivilege rolePrivilege) : this(rolePrivilege, (int)rolePrivilege.Depth)
        {
        }

        /// <summary>
        /// A privilege with the depth CRM has for it.
        /// </summary>
        public RolePrivilegeContainer(RolePrivilege rolePrivilege, int savedDepth)
        {
            RolePrivilege = rolePrivilege;
            _savedDepth = savedDepth;
            Depth = savedDepth;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The privilege at its depth, as AddPrivilegesRole takes it.
        /// </summary>
        public RolePrivilege RolePrivilege { get; }

        public Guid PrivilegeId => RolePrivilege.PrivilegeId;

        public int Depth
        {
            get => _depth;
            set
            {
                _depth = value;
                if (value > (int)ePrivilegeDepth.None)
                {
                    RolePrivilege.Depth = (PrivilegeDepth)value;
                }
            }
        }

        public bool IsDirty => Depth != _savedDepth;

        #endregion

        #region Public Methods

        /// <summary>
        /// Takes the depth as the one CRM has now.
        /// </summary>
        public void Reset()
        {
            _savedDepth = Depth;
        }

        #endregion
    }
}
