/*
 * Holds a named traffic profile: delivery priority, optional ingress and egress rate limits,
 * multicast on egress and VLAN tagging. Each setting is stored through the Setting base's
 * ReadProperty and WriteProperty, keyed by a lambda that names the property itself, while the
 * owning Project sits in a plain field kept out of XML and the property grid, so it is not
 * restored by deserialization and has to be assigned again.
 */
using System.Xml.Serialization;
using System.ComponentModel;
using Rensatix.Settings;
using Rensatix.Interfaces;

namespace Rensatix.Profiles
{
    /// <summary>
    /// Настройки
    /// </summary>
    public class Profile : Setting, IProject
    {
        public Profile()
        {
            // Every stored property gets a value here: limits off with speed 0, multicast on, VLAN
            // tagging off with id 1; the getters cast what they read, so these first writes give
            // each one a value of its own type.
            Name = "Profile";

            Priority = 0;

            IngressLimit = false;
            IngressLimitSpeed = 0;

            EgressLimit = false;
            EgressLimitSpeed = 0;

            EgressEnableMulticast = true;

            VlanEnable = false;
            VlanId = 1;
        }

        public override string ToString()
        {
            // Shows the name with the concrete class in brackets, e.g. a fresh Profile prints as
            // Profile [Profile] and a subclass shows its own type name.
            return string.Format("{0} [{1}]", Name, GetType().Name);
        }

        #region profile properties

        /// <summary>
        /// Имя
        /// </summary>
        public string Name
        {
            get { return (string)ReadProperty(() => Name); }
            set { WriteProperty(() => Name, value); }
        }

        /// <summary>
        /// Приоритет доставки пакета
        /// </summary>
        public int Priority
        {
            // The stored value comes back as object and is cast to int; the constructor writes 0
            // first, so a fresh profile reads 0.
            get { return (int)ReadProperty(() => Priority); }
            set { WriteProperty(() => Priority, value); }
        }

        /// <summary>
        /// Включить ограничивание входящего трафика
        /// </summary>
        public bool IngressLimit
        {
            get { return (bool)ReadProperty(() => IngressLimit); }
            set { WriteProperty(() => IngressLimit, value); }
        }

        /// <summary>
        /// Ограничиваит скорость потока входящего трафика
        /// </summary>
        public int IngressLimitSpeed
        {
            get { return (int)ReadProperty(() => IngressLimitSpeed); }
            set { WriteProperty(() => IngressLimitSpeed, value); }
        }

        /// <summary>
        /// Включить ограничивание исходящего трафика
        /// </summary>
        public bool EgressLimit
        {
            get { return (bool)ReadProperty(() => EgressLimit); }
            set { WriteProperty(() => EgressLimit, value); }
        }

        /// <summary>
        /// Ограничиваит скорость потока исходящего трафика
        /// </summary>
        public int EgressLimitSpeed
        {
            get { return (int)ReadProperty(() => EgressLimitSpeed); }
            set { WriteProperty(() => EgressLimitSpeed, value); }
        }

        /// <summary>
        /// Включить многоадресную рассылку, если разрешено вышестоящими настройками
        /// </summary>
        public bool EgressEnableMulticast
        {
            get { return (bool)ReadProperty(() => EgressEnableMulticast); }
            set { WriteProperty(() => EgressEnableMulticast, value); }
        }

        /// <summary>
        /// Включить маркировку вланом исходящего трафика
        /// </summary>
        public bool VlanEnable
        {
            get { return (bool)ReadProperty(() => VlanEnable); }
            set { WriteProperty(() => VlanEnable, value); }
        }

        /// <summary>
        /// Идентификатор влана для маркировки, если эта настройка включена
        /// </summary>
        public int VlanId
        {
            get { return (int)ReadProperty(() => VlanId); }
            set { WriteProperty(() => VlanId, value); }
        }

        #endregion

        /// <summary>
        /// Plain backing field, outside the ReadProperty store, so it is not part of the stored
        /// settings.
        /// </summary>
        private Project project;

        [Browsable(false)]
        [XmlIgnore]
        public Project Project
        {
            get { return project; }
            set { project = value; }
        }
    }
}
