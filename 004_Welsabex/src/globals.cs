using System.Windows.Forms;
using Dialogs;
using System.Runtime.ConstrainedExecution;

namespace Welsabex
{
    /// <summary>
    /// Възможни състояния на регистрацията
    /// </summary>
    public enum RegistrationType
    {
        /// <summary>
        /// Изтекла регистрация.
        /// </summary>
        Expired = 0,
        /// <summary>
        /// Пробен период.
        /// </summary>
        Trial = 1,
        /// <summary>
        /// Регистрирана версия.
        /// </summary>
        Registered = 2
    }

    /// <summary>
    /// Начин за запазване на промените.
    /// </summary>
    public enum SaveType
    {
        /// <summary>
        /// След всяка промяна - питам потребителя дали да запази.
        /// </summary>
        PromtToSave = 0,
        /// <summary>
        /// След всяка промяна - автоматично запазвам.
        /// </summary>
        AlwaysSave = 1,
        /// <summary>
        /// Не запазвам. Потребителя сам запазва.
        /// </summary>
        NeverSave = 2
    }
}
