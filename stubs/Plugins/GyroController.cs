// Stand-in for GyroController, the gyroscope's camera control. The gyroscope is a device, so this
// is an empty behaviour that the scripts switch on and off; see README.
using UnityEngine;

public class GyroController : MonoBehaviour
{
}
