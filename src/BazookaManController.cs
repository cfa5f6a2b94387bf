using UnityEngine;

/// <summary>
/// The bazooka soldier: a shooter whose ShooterDead stops it the same way.
/// </summary>
public class BazookaManController : ShooterController {
}
