// Stand-ins for the outside code the scripts name: the standard assets' namespaces, the RCC car
// controller asset and the DMAD ad service, which shows no ad here.
namespace UnityStandardAssets.CrossPlatformInput { internal class Placeholder { } }

namespace UnityStandardAssets.Vehicles.Car { internal class Placeholder { } }

public class RCCCarControllerV2 : UnityEngine.MonoBehaviour
{
	public static float speed2;
}

public class RCCUIController : UnityEngine.MonoBehaviour
{
	public static bool rotate;
}

public class DMAD
{
	public static readonly DMAD Instance = new DMAD();

	public void ShowInterstitial(string placement) { UnityEngine.Host.Write("DMAD.ShowInterstitial " + placement + ": no ad here"); }
}
