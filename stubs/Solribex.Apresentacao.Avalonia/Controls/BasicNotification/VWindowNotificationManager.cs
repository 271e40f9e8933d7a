// Stand-in for the maker's VWindowNotificationManager: shows notifications through Avalonia's WindowNotificationManager on the given top level and hands back the card shown.
using System;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Notifications;
using Avalonia.Controls.Primitives;

namespace Solribex.Apresentacao.Avalonia.BasicNotification;

public enum VNotificationPosition
{
    TopLeft,
    TopRight,
    BottomLeft,
    BottomRight,
    TopCenter,
    BottomCenter,
}

public class VWindowNotificationManager
{
    private readonly Host host;
    private VNotificationPosition position = VNotificationPosition.TopRight;

    public VWindowNotificationManager(TopLevel? topLevel)
    {
        host = new Host(topLevel);
        Position = position;
    }

    public int MaxItems
    {
        get => host.MaxItems;
        set => host.MaxItems = value;
    }

    public VNotificationPosition Position
    {
        get => position;
        set
        {
            position = value;
            host.Position = value switch
            {
                VNotificationPosition.TopLeft => NotificationPosition.TopLeft,
                VNotificationPosition.BottomLeft => NotificationPosition.BottomLeft,
                VNotificationPosition.BottomRight => NotificationPosition.BottomRight,
                VNotificationPosition.TopCenter => NotificationPosition.TopCenter,
                VNotificationPosition.BottomCenter => NotificationPosition.BottomCenter,
                _ => NotificationPosition.TopRight,
            };
        }
    }

    public Thickness Margin
    {
        get => host.Margin;
        set => host.Margin = value;
    }

    /// <summary>Shows the notification; the card shown for it, or null when the manager has no top level to show it on yet.</summary>
    public NotificationCard? Show(INotification notification)
    {
        host.Show(notification);
        return host.Items?.Children.OfType<NotificationCard>().LastOrDefault(card => ReferenceEquals(card.Content, notification));
    }

    private sealed class Host : WindowNotificationManager
    {
        public Host(TopLevel? topLevel)
            : base(topLevel)
        {
        }

        public Panel? Items { get; private set; }

        protected override Type StyleKeyOverride => typeof(WindowNotificationManager);

        protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
        {
            base.OnApplyTemplate(e);
            Items = e.NameScope.Find<Panel>("PART_Items");
        }
    }
}
