/*
 * Lists the endpoint modes, numbered from zero: automatic, automatic closed, or explicit.
 */
using UnityEngine;







public enum eEndPointsMode {
    AUTO = 0,
    AUTOCLOSED,
    EXPLICIT
}
