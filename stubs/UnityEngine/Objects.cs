// Stand-in for the Unity engine, which is not rebuilt here: objects, components and rigid bodies.
using System;
using System.Collections.Generic;
using System.Linq;
using Num = System.Numerics;

namespace UnityEngine
{
    public class GameObject
    {
        internal readonly List<Component> components = new List<Component>();

        public Transform transform { get; } = new Transform();

        // Engine side: a scene adds components; the frame loop then runs them.
        public T AddComponent<T>() where T : Component, new()
        {
            // Any number of components of one type can be added here, even a second Rigidbody,
            // whereas Unity refuses a second Rigidbody on the same object and its AddComponent
            // then gives null.
            var component = new T { gameObject = this };
            components.Add(component);
            Engine.components.Add(component);
            return component;
        }
    }

    public class Component
    {
        internal GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Rigidbody : Component
    {
        private Vector3 velocity, force, impulse;
        private float time;

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            if (mode == ForceMode.Impulse)
                impulse += force;
            else
                this.force += force;
        }

        // Mass 1, no gravity, drag or collisions. What is added between two fixed steps acts at the
        // next one.
        internal void Move(float deltaTime)
        {
            for (time += deltaTime; time >= Time.fixedDeltaTime; time -= Time.fixedDeltaTime)
            {
                velocity += force * Time.fixedDeltaTime + impulse;
                force = impulse = new Vector3();
                transform.position += velocity * Time.fixedDeltaTime;
            }
        }
    }

    public class Transform
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = new Quaternion { value = Num.Quaternion.Identity };
        public Vector3 forward => Rotate(0, 0, 1);

        // Degrees, applied z, then x, then y; read back in [0, 360).
        public Vector3 eulerAngles
        {
            get
            {
                Vector3 f = forward, right = Rotate(1, 0, 0), up = Rotate(0, 1, 0);
                return new Vector3(Degrees(MathF.Asin(Math.Clamp(-f.y, -1f, 1f))), Degrees(MathF.Atan2(f.x, f.z)), Degrees(MathF.Atan2(right.y, up.y)));
            }
            set
            {
                const float radians = MathF.PI / 180;
                rotation = new Quaternion { value = Num.Quaternion.CreateFromYawPitchRoll(value.y * radians, value.x * radians, value.z * radians) };
            }
        }

        private Vector3 Rotate(float x, float y, float z)
        {
            var v = Num.Vector3.Transform(new Num.Vector3(x, y, z), rotation.value);
            return new Vector3(v.X, v.Y, v.Z);
        }

        private static float Degrees(float radians)
        {
            float degrees = radians * 180 / MathF.PI % 360;
            // Abs turns -0 into 0.
            return degrees < 0 ? (degrees + 360) % 360 : Math.Abs(degrees);
        }
    }
}
