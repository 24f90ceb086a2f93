namespace GRAudioConfigProperties.ViewModel
{
    using RmrProtocol_V10;

    using System.Collections.Generic;

    /// <summary>
    /// Orders GR's channel rows by kind, in the order the list adds them, then groups ahead of
    /// channels, then by name.
    /// </summary>
    public class ChannelSortComparer : IComparer<AudioConfigResourceVM>
    {
        public int Compare(AudioConfigResourceVM x, AudioConfigResourceVM y)
        {
            int result = ResourceTypeSortIndex(x.RoutableType) - ResourceTypeSortIndex(y.RoutableType);
            if (result != 0)
            {
                return result;
            }

            // Within a kind, groups come before channels.
            if (x.IsGroup != y.IsGroup)
            {
                return x.IsGroup ? -1 : 1;
            }

            return string.Compare(x.Name, y.Name);
        }

        private int ResourceTypeSortIndex(ERoutableType type)
        {
            switch (type)
            {
                case ERoutableType.Microphone:
                    return 0;
                case ERoutableType.BasicMicrophone:
                    return 1;
                case ERoutableType.Beamforming2Mic:
                    return 2;
                case ERoutableType.LineInput:
                    return 3;
                case ERoutableType.TelcoRx:
                    return 4;
                case ERoutableType.TelcoTx:
                    return 5;
                case ERoutableType.Output:
                    return 50;
                case ERoutableType.OutputGR:
                    return 51;
                case ERoutableType.ProcBlock:
                    return 100;
                case ERoutableType.Fader:
                    return 101;
            }

            // Kinds the list does not add sort last.
            return 150;
        }
    }
}
