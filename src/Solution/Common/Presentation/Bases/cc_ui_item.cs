/*
 * Defines contracts for UI items that raise a change event naming the changed item's category and
 * name. A property lets callers switch that event on or off.
 */
using Milavel.General.WinFramework.Bases;
using Milavel.General.WinFramework.Events;

namespace Milavel.Solution.Common.Presentation.Bases
{
    /// <summary>
    /// <b>【HDRcompbase UI層基底】 UIアイテムインターフェイス</b>
    /// <para>IcUIItemを実装します。</para>
    /// </summary>
    public interface IcUIItem : IgUIItem
    {
        event GeneralHandler<IcUIItemChangedEventArgs> ItemChangedEvent;

        /// <summary>
        /// The interface only exposes this switch; whether events are held back while it is false
        /// is left to each implementer.
        /// </summary>
        bool IsItemChangedEventEnabled { get; set; }
    }

    /// <summary>
    /// <b>【HDRcompbase UI層基底】 UIアイテム変更イベントArgsインターフェイス</b>
    /// <para>IcUIItemChangedEventArgsを実装します。</para>
    /// <para>UIアイテムのItemChangedEventイベントが引数で使用します。</para>
    /// </summary>
    public interface IcUIItemChangedEventArgs : IgEventArgs
    {
        string ItemCategory { get; }
        string ItemName { get; }
    }

}
