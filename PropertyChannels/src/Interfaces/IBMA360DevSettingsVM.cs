/*
 * Contract for a view model of device settings: measurement units, height, rotation, a reference
 * channel and a custom-beam settings view model. It also declares per-beam operations for mute,
 * zone enable and custom marking, and setters for print position, width and talker height. Some
 * queries return nullable booleans, and one setter takes one, so a null can travel alongside true
 * and false.
 */
using PropertyChannels.ViewModel;
using RmrProtocol_V10;

namespace PropertyChannels.Interfaces {
    public interface IBMA360DevSettingsVM: IViewModelBase {
        EMeasurementUnits CT2BFUnits { get; set; }

        double HeightValue { get; set; }

        IWPropertyChannel Reference{get;set;}

        CT2BeamFormerCustomBeamSettingsVM CustomBeamSettingsVM{get;}

        int RotationValue { get; set;}

        bool IsCustomBeams { get; set;}

        void ResetCustomBeam();

        bool CheckBeamZoneMuteIndeterminate(int beamNumber);

        bool? RefZoneMuted(int zoneNumber);

        void SetBeamMute(bool mute, int beamNumer);

        void SetBeamZoneEnable(bool value, int beamNumber);

        void SetCustomBeamZoneEnable(bool? value, int beamNumber);

        bool? RefCustomZoneEnable (int beamNumber);

        void SetBeamPrintTalkerHeight(int beamNumber, double value);

        void SetBeamAsCustom(int beamNumber, bool value, bool suppressNotification);

        void SetBeamPrintX(int beamNumber, double value);

        void SetBeamPrintY(int beamNumber, double value);

        void SetBeamPrintBeamWidth(int beamNumber, int value);        
    }
}
