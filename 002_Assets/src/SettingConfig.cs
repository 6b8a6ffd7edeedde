/// <summary>
/// String constants naming the setting panels; HookPanel uses HOOK_PANEL as its default name.
/// </summary>
public class SettingConfig
{
    public const string HOOK_PANEL = "HookPanel";

    public const string SYSTEM_PANEL = "SystemPanel";

    public const string VIP_PANEL = "VIPPanel";

    public const string CHAT_PANEL = "ChatPanel";

    public SettingConfig()
    {
    }
}
