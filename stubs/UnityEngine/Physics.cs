// The engine's stand-in, not the engine: colliders are spheres, rays hit the nearest one, and each
// physics step tells the scripts which colliders enter, stay in or leave a trigger. Only the members
// the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Behaviour
	{
		public float radius = 0.5f;
		public bool isTrigger;
	}

	/// <summary>Moves on the flat level; nothing falls.</summary>
	public class CharacterController : Collider
	{
		public bool SimpleMove(Vector3 speed)
		{
			transform.position = transform.position + speed * Engine.step;
			return true;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
	}

	public static class Physics
	{
		internal static HashSet<(Collider trigger, Collider other)> contacts = new HashSet<(Collider, Collider)>();

		static IEnumerable<Collider> Colliders() =>
			Engine.objects.SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled && c.gameObject.activeInHierarchy);

		/// <summary>The nearest collider on a layer that the mask keeps, which the ray enters within distance.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			direction.Normalize();
			foreach (Collider collider in Colliders().Where(c => (layerMask & 1 << c.gameObject.layer) != 0))
			{
				Vector3 toCentre = collider.transform.position - origin;
				float along = Vector3.Dot(toCentre, direction), square = collider.radius * collider.radius;
				float apart = Vector3.Dot(toCentre, toCentre), across = apart - along * along;
				if (apart <= square || across > square)
					continue;
				float enter = along - (float)Math.Sqrt(square - across);
				if (enter >= 0 && enter <= distance && (hitInfo.collider == null || enter < hitInfo.distance))
					hitInfo = new RaycastHit { point = origin + direction * enter, distance = enter, collider = collider };
			}
			return hitInfo.collider != null;
		}

		/// <summary>OnTriggerEnter, OnTriggerStay and OnTriggerExit to both sides of each trigger's overlaps.</summary>
		internal static void Step()
		{
			Collider[] colliders = Colliders().ToArray();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>(
				from trigger in colliders where trigger.isTrigger
				from other in colliders where !other.isTrigger && (other.transform.position - trigger.transform.position).magnitude < trigger.radius + other.radius
				select (trigger, other));
			foreach ((Collider trigger, Collider other) in contacts.Except(now).Concat(now).ToArray())
			{
				string message = !now.Contains((trigger, other)) ? "OnTriggerExit" : contacts.Contains((trigger, other)) ? "OnTriggerStay" : "OnTriggerEnter";
				Engine.Send(trigger.gameObject, message, other);
				Engine.Send(other.gameObject, message, trigger);
			}
			contacts = now;
		}
	}
}
