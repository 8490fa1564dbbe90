// Small working replacement for the community NotificationCenter script, which no registry serves: a
// posted name is sent as a message, with its sender, to each observer added for that name.
using System.Collections.Generic;
using UnityEngine;

public class NotificationCenter
{
    public static NotificationCenter DefaultCenter { get; } = new NotificationCenter();
    List<(Component observer, string name)> observers = new List<(Component, string)>();

    public void AddObserver(Component observer, string name) { observers.Add((observer, name)); }

    public void PostNotification(Component sender, string name)
    {
        foreach (var o in observers.ToArray())
            if (o.name == name && o.observer) o.observer.gameObject.SendMessage(name, sender);
    }
}
