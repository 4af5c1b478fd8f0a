/*
 * Delegate type for callbacks that receive one antiransomware detection event.
 */
using RalleZa.Service.Addons.RansomwareProtection.Types;

internal delegate void AntiransomwareDetectionHandler(AntiransomwareDetectionEvent detectionEvent);
