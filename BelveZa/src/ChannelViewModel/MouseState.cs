namespace BelveZa.ChannelViewModel
{
}
