// Named by a using in GUI/CommChannels/View/SpiConfigUi.cs; nothing of it is used yet.
namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.Hardware.Viperboard
{
}
