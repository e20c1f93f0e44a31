using UnityEngine;

namespace Galmeza
{
    public class ColliderUtility {
        private static Material _debugDrawMaterial;
        public ColliderUtility() {
        }
        /// <summary>
        /// Maps between the XZ ground plane and 2D: x stays x, z becomes y, and height is dropped.
        /// </summary>
        public static Vector2 ConvertVector2(Vector3 vec3) {
            return new Vector2(vec3.x, vec3.z);
        }
        public static Vector3 ConvertVector3(Vector2 vec2) {
            return new Vector3(vec2.x, 0f, vec2.y);
        }
        public static Material debugDrawMaterial {
            get {
                if (ColliderUtility._debugDrawMaterial == null) {
                    ColliderUtility._debugDrawMaterial = new Material(Shader.Find("UI/Default"));
                }
                return ColliderUtility._debugDrawMaterial;
            }
        }
        public static bool ContaintsCircleToPoint(Vector2 center, float radius, Vector2 point) {
            float num = radius * radius;
            float sqrMagnitude = (center - point).sqrMagnitude;
            return sqrMagnitude <= num;
        }
        public static bool CheckCircleToCircle(Vector2 center, float radius, Vector2 center2, float radius2) {
            float num = (radius + radius2) * (radius + radius2);
            float sqrMagnitude = (center - center2).sqrMagnitude;
            return sqrMagnitude <= num;
        }
        /// <summary>
        /// Hits only when the circle center projects onto the segment itself. The ends of the
        /// segment are left to the point tests made by the callers.
        /// </summary>
        public static bool CheckCircleToLine(Vector2 center, float radius, Vector2 from, Vector2 to) {
            float num;
            return Galmeza.ColliderUtility.CheckCircleToLine(center, radius, from, to, out num);
        }
        protected static bool CheckCircleToLine(Vector2 center, float radius, Vector2 from, Vector2 to, out float dot) {
            float num = radius * radius;
            float num2 = float.MaxValue;
            Vector2 vector = to - from;
            Vector2 vector2 = center - from;
            dot = Vector2.Dot(vector, vector2);
            float sqrMagnitude = vector.sqrMagnitude;
            float sqrMagnitude2 = vector2.sqrMagnitude;
            // A center that sits behind "from" or exactly level with it gives a dot of 0 or less
            // and returns false. The caller still reads that dot value.
            if (dot < Mathf.Epsilon) {
                return false;
            }
            if (sqrMagnitude < Mathf.Epsilon) {
                return false;
            }
            float num3 = dot / sqrMagnitude;
            if (num3 < 0f || 1f < num3) {
                return false;
            }
            // Uses squared values only: the squared distance from the center to the line is |v2|²
            // − dot²/|v|², which avoids a square root.
            float num4 = dot * dot / sqrMagnitude;
            float num5 = sqrMagnitude2 - num4;
            return num5 <= num;
        }
        /// <summary>
        /// Rotates the half-size corners by angle (in degrees) about the rectangle center. It then
        /// tests the four corners, then the four edges, and finally whether the center lies inside.
        /// </summary>
        public static bool CheckCircleToRectangle(Vector2 center, float radius, Vector2 rectCenter, Vector2 rectSize, float angle) {
            Vector2 vector = rectSize * -0.5f;
            Vector2 vector2 = new Vector2(-vector.x, vector.y);
            float num = Mathf.Sin(angle * 0.0174532924f);
            float num2 = Mathf.Cos(angle * 0.0174532924f);
            Vector2 vector3 = vector;
            Vector2 vector4 = vector2;
            vector.x = num2 * vector3.x + num * vector3.y;
            vector.y = num2 * vector3.y - num * vector3.x;
            vector2.x = num2 * vector4.x + num * vector4.y;
            vector2.y = num2 * vector4.y - num * vector4.x;
            Vector2 vector5 = rectCenter - vector2;
            Vector2 vector6 = rectCenter - vector;
            vector = rectCenter + vector;
            vector2 = rectCenter + vector2;
            if (Galmeza.ColliderUtility.ContaintsCircleToPoint(center, radius, vector) || Galmeza.ColliderUtility.ContaintsCircleToPoint(center, radius, vector2) || Galmeza.ColliderUtility.ContaintsCircleToPoint(center, radius, vector5) || Galmeza.ColliderUtility.ContaintsCircleToPoint(center, radius, vector6)) {
                return true;
            }
            float num3 = -1f;
            float num4 = -1f;
            float num5 = -1f;
            float num6 = -1f;
            if (Galmeza.ColliderUtility.CheckCircleToLine(center, radius, vector, vector2, out num3) || Galmeza.ColliderUtility.CheckCircleToLine(center, radius, vector, vector5, out num4) || Galmeza.ColliderUtility.CheckCircleToLine(center, radius, vector6, vector2, out num5) || Galmeza.ColliderUtility.CheckCircleToLine(center, radius, vector6, vector5, out num6)) {
                return true;
            }
            // The center is inside when its projection is in front of every edge pair. The dot
            // values start at −1, so an edge that is never evaluated counts as outside.
            return 0f < num3 && 0f < num4 && 0f < num5 && 0f < num6;
        }
        /// <summary>
        /// fanAngle is measured in degrees from +y toward +x; the atan2 result is flipped and
        /// offset by 90 so both angles share the same reference.
        /// </summary>
        public static bool CheckCircleToFan(Vector2 center, float radius, Vector2 fanCenter, float fanAngle, float fanInteriorAngle, float fanRadius) {
            if (Galmeza.ColliderUtility.ContaintsCircleToPoint(center, radius, fanCenter)) {
                return true;
            }
            float num = (radius + fanRadius) * (radius + fanRadius);
            Vector2 vector = center - fanCenter;
            float num2 = Mathf.Atan2(vector.y, vector.x) * 57.29578f;
            num2 *= -1f;
            num2 += 90f;
            // Wraps the angle difference into −180..180, so that 350° and −10° compare the same.
            float num3 = Mathf.Repeat(fanAngle - num2, 360f);
            if (num3 > 180f) {
                num3 = num3 - 180f - 180f;
            }
            if (num3 < -180f) {
                num3 = num3 + 180f + 180f;
            }
            if (Mathf.Abs(num3) < fanInteriorAngle * 0.5f && vector.sqrMagnitude < num) {
                return true;
            }
            float num4 = Mathf.Sin((fanAngle + fanInteriorAngle * 0.5f) * 0.0174532924f);
            float num5 = Mathf.Cos((fanAngle + fanInteriorAngle * 0.5f) * 0.0174532924f);
            float num6 = Mathf.Sin((fanAngle - fanInteriorAngle * 0.5f) * 0.0174532924f);
            float num7 = Mathf.Cos((fanAngle - fanInteriorAngle * 0.5f) * 0.0174532924f);
            Vector2 vector2 = new Vector2(num4 * fanRadius, num5 * fanRadius);
            Vector2 vector3 = new Vector2(num6 * fanRadius, num7 * fanRadius);
            vector2 += fanCenter;
            vector3 += fanCenter;
            if (Galmeza.ColliderUtility.ContaintsCircleToPoint(center, radius, vector2) || Galmeza.ColliderUtility.ContaintsCircleToPoint(center, radius, vector3)) {
                return true;
            }
            if (Galmeza.ColliderUtility.CheckCircleToLine(center, radius, fanCenter, vector2) || Galmeza.ColliderUtility.CheckCircleToLine(center, radius, fanCenter, vector3)) {
                return true;
            }
            return false;
        }
        public static void SetPass(Color color) {
            debugDrawMaterial.color = color;
            debugDrawMaterial.SetPass(0);
        }
        public static void DrawRect(Vector2 size, Color color) {
            Vector3 vector = size * -0.5f;
            Vector3 vector2 = size * 0.5f;
            GL.Begin(GL.TRIANGLE_STRIP);
            {
                GL.Color(color);
                GL.Vertex3(vector.x, 0f, vector.y);
                GL.Vertex3(vector.x, 0f, vector2.y);
                GL.Vertex3(vector2.x, 0f, vector.y);
                GL.Vertex3(vector2.x, 0f, vector2.y);
            }
            GL.End();
        }
        /// <summary>
        /// Draws 32 triangles fanning out from the origin on the XZ plane. The loop runs num+1
        /// times so that the last triangle closes the ring.
        /// </summary>
        public static void DrawCircle(float radius, Color color) {
            int num = 32;
            GL.Begin(GL.TRIANGLES);
            {
                GL.Color(color);
                float num2 = 0f;
                float num3 = 6.28318548f / (float)num;
                Vector3 vector = new Vector3(0f, 0f, 0f);
                Vector3 vector2 = new Vector3(0f, 0f, 0f);
                for (int i = 0; i <= num; i++) {
                    vector2.x = Mathf.Cos(num2) * radius;
                    vector2.y = 0f;
                    vector2.z = Mathf.Sin(num2) * radius;
                    if (i != 0) {
                        GL.Vertex3(0f, 0f, 0f);
                        GL.Vertex3(vector2.x, vector2.y, vector2.z);
                        GL.Vertex3(vector.x, vector.y, vector.z);
                    }
                    vector = vector2;
                    num2 += num3;
                }
            }
            GL.End();
        }
        /// <summary>
        /// Draws a wedge of angle degrees that is centered on baseAngle. The sin and cos for x and
        /// z are swapped compared with DrawCircle, so the wedge is measured from +z.
        /// </summary>
        public static void DrawFan(float radius, float angle, Color color, float baseAngle = 0f) {
            int num = 32;
            GL.Begin(GL.TRIANGLES);
            {
                GL.Color(color);
                float num2 = angle / 360f;
                float num3 = angle / 2f;
                float num4 = baseAngle * 0.0174532924f;
                float num5 = 6.28318548f * num2 / (float)num;
                num4 += -((float)num / 2f) * num5;
                Vector3 vector = new Vector3(0f, 0f, 0f);
                Vector3 vector2 = new Vector3(0f, 0f, 0f);
                for (int i = 0; i <= num; i++) {
                    vector2.x = Mathf.Sin(num4) * radius;
                    vector2.y = 0f;
                    vector2.z = Mathf.Cos(num4) * radius;
                    if (i != 0) {
                        GL.Vertex3(0f, 0f, 0f);
                        GL.Vertex3(vector2.x, vector2.y, vector2.z);
                        GL.Vertex3(vector.x, vector.y, vector.z);
                    }
                    vector = vector2;
                    num4 += num5;
                }
            }
            GL.End();
        }
    }
}
