/*
 * Provides 2D overlap tests between a circle and a point, another circle, a segment, a rotated
 * rectangle or a fan, plus immediate-mode GL drawing of these shapes. The 2D plane is the world XZ
 * plane: ConvertVector2 and ConvertVector3 move between the two, and the Draw methods emit
 * vertices with y = 0. The rectangle and fan tests are built from the point and segment tests. The
 * rectangle test also reads the projection value that the segment test returns through its out
 * parameter. SetPass applies a lazily created shared material, which gives GL a pass to draw with.
 */
using UnityEngine;

namespace Galmeza
{
    public class ColliderUtility {
        /// <summary>
        /// Created on the first read of debugDrawMaterial and reused afterwards.
        /// </summary>
        private static Material _debugDrawMaterial;
        public ColliderUtility() {
        }
        /// <summary>
        /// Drops y, so world (x, y, z) becomes plane (x, z).
        /// </summary>
        public static Vector2 ConvertVector2(Vector3 vec3) {
            return new Vector2(vec3.x, vec3.z);
        }
        /// <summary>
        /// Reverses ConvertVector2 and places the point at y = 0.
        /// </summary>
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
        /// <summary>
        /// Compares squared lengths, so no square root is taken; a point exactly on the rim counts
        /// as inside.
        /// </summary>
        public static bool ContaintsCircleToPoint(Vector2 center, float radius, Vector2 point) {
            float sqrRadius = radius * radius;
            float sqrDistance = (center - point).sqrMagnitude;
            return sqrDistance <= sqrRadius;
        }
        /// <summary>
        /// The circles touch when the distance between centers is at most the sum of the radii. For
        /// radii 1 and 2 with centers 3 apart, 9 &lt;= 9 gives true.
        /// </summary>
        public static bool CheckCircleToCircle(Vector2 center, float radius, Vector2 center2, float radius2) {
            float sqrRadiusSum = (radius + radius2) * (radius + radius2);
            float sqrDistance = (center - center2).sqrMagnitude;
            return sqrDistance <= sqrRadiusSum;
        }
        public static bool CheckCircleToLine(Vector2 center, float radius, Vector2 from, Vector2 to) {
            float dot;
            return Galmeza.ColliderUtility.CheckCircleToLine(center, radius, from, to, out dot);
        }
        /// <summary>
        /// Only tests the stretch of the segment where the center's perpendicular foot falls
        /// between from and to. Circles near the endpoints are left to ContaintsCircleToPoint in
        /// the callers. dot is assigned before any early return, so callers can read it whatever
        /// the result.
        /// </summary>
        protected static bool CheckCircleToLine(Vector2 center, float radius, Vector2 from, Vector2 to, out float dot) {
            float sqrRadius = radius * radius;
            Vector2 segment = to - from;
            Vector2 fromToCenter = center - from;
            dot = Vector2.Dot(segment, fromToCenter);
            float segmentSqrLength = segment.sqrMagnitude;
            float centerSqrDistance = fromToCenter.sqrMagnitude;
            // A center level with from, or behind it, cannot project onto the segment.
            if (dot < Mathf.Epsilon) {
                return false;
            }
            // A zero-length segment has no direction to project onto.
            if (segmentSqrLength < Mathf.Epsilon) {
                return false;
            }
            // t is the projection's position along the segment: 0 at from and 1 at to.
            float t = dot / segmentSqrLength;
            if (t < 0f || 1f < t) {
                return false;
            }
            // Uses squared values only: the squared distance from the center to the line is
            // |fromToCenter|² − dot²/|segment|², which avoids a square root.
            float projectedSqrLength = dot * dot / segmentSqrLength;
            float sqrDistanceToLine = centerSqrDistance - projectedSqrLength;
            return sqrDistanceToLine <= sqrRadius;
        }
        /// <summary>
        /// The rectangle is turned by angle degrees about rectCenter. The circle hits it if it
        /// covers a corner, touches an edge, or has its center inside.
        /// </summary>
        public static bool CheckCircleToRectangle(Vector2 center, float radius, Vector2 rectCenter, Vector2 rectSize, float angle) {
            // The corners are first built relative to the rectangle's center; for size (4, 2) they
            // are (-2, -1) and (2, -1).
            Vector2 bottomLeft = rectSize * -0.5f;
            Vector2 bottomRight = new Vector2(-bottomLeft.x, bottomLeft.y);
            // 0.0174532924 is pi/180, which converts degrees to radians.
            float sin = Mathf.Sin(angle * 0.0174532924f);
            float cos = Mathf.Cos(angle * 0.0174532924f);
            Vector2 unrotatedBottomLeft = bottomLeft;
            Vector2 unrotatedBottomRight = bottomRight;
            // Rotates both half-corners clockwise by angle. The unrotated copies are read because
            // bottomLeft.x is overwritten before bottomLeft.y is computed.
            bottomLeft.x = cos * unrotatedBottomLeft.x + sin * unrotatedBottomLeft.y;
            bottomLeft.y = cos * unrotatedBottomLeft.y - sin * unrotatedBottomLeft.x;
            bottomRight.x = cos * unrotatedBottomRight.x + sin * unrotatedBottomRight.y;
            bottomRight.y = cos * unrotatedBottomRight.y - sin * unrotatedBottomRight.x;
            // The opposite corners are the bottom ones reflected through the center, so they need
            // no further rotation.
            Vector2 topLeft = rectCenter - bottomRight;
            Vector2 topRight = rectCenter - bottomLeft;
            bottomLeft = rectCenter + bottomLeft;
            bottomRight = rectCenter + bottomRight;
            if (Galmeza.ColliderUtility.ContaintsCircleToPoint(center, radius, bottomLeft) || Galmeza.ColliderUtility.ContaintsCircleToPoint(center, radius, bottomRight) || Galmeza.ColliderUtility.ContaintsCircleToPoint(center, radius, topLeft) || Galmeza.ColliderUtility.ContaintsCircleToPoint(center, radius, topRight)) {
                return true;
            }
            float dotBottom = -1f;
            float dotLeft = -1f;
            float dotRight = -1f;
            float dotTop = -1f;
            // If every edge test fails, || evaluates all four calls, so every dot holds a real
            // projection when the final check reads it.
            if (Galmeza.ColliderUtility.CheckCircleToLine(center, radius, bottomLeft, bottomRight, out dotBottom) || Galmeza.ColliderUtility.CheckCircleToLine(center, radius, bottomLeft, topLeft, out dotLeft) || Galmeza.ColliderUtility.CheckCircleToLine(center, radius, topRight, bottomRight, out dotRight) || Galmeza.ColliderUtility.CheckCircleToLine(center, radius, topRight, topLeft, out dotTop)) {
                return true;
            }
            // The four projections are all positive only when the center lies past the start
            // corner along each of the four edge directions chosen above. That is the case where
            // the center is inside the rectangle.
            return 0f < dotBottom && 0f < dotLeft && 0f < dotRight && 0f < dotTop;
        }
        /// <summary>
        /// fanAngle is measured in degrees from +y toward +x; the atan2 result is flipped and
        /// offset by 90 so both angles share the same reference.
        /// </summary>
        public static bool CheckCircleToFan(Vector2 center, float radius, Vector2 fanCenter, float fanAngle, float fanInteriorAngle, float fanRadius) {
            // A circle that covers the fan's apex overlaps the fan whatever the fan's direction.
            if (Galmeza.ColliderUtility.ContaintsCircleToPoint(center, radius, fanCenter)) {
                return true;
            }
            float sqrReach = (radius + fanRadius) * (radius + fanRadius);
            Vector2 fanToCenter = center - fanCenter;
            // 57.29578 is 180/pi. Negating the result and adding 90 turns the standard angle (from
            // +x toward +y) into the fan's convention. For example, a center along +x goes from 0
            // to 90.
            float centerAngle = Mathf.Atan2(fanToCenter.y, fanToCenter.x) * 57.29578f;
            centerAngle *= -1f;
            centerAngle += 90f;
            // Repeat wraps the difference into [0, 360), and the next step moves values above 180
            // into (-180, 180]. A fan at 350 and a center at 10 give 340, which then becomes -20.
            float angleDiff = Mathf.Repeat(fanAngle - centerAngle, 360f);
            if (angleDiff > 180f) {
                angleDiff = angleDiff - 180f - 180f;
            }
            if (angleDiff < -180f) {
                angleDiff = angleDiff + 180f + 180f;
            }
            // Checks that the center is inside the wedge's angular range and within radius +
            // fanRadius of the apex. For a fan at 90 with interior 60, a center direction of 100
            // differs by 10, which is below 30.
            if (Mathf.Abs(angleDiff) < fanInteriorAngle * 0.5f && fanToCenter.sqrMagnitude < sqrReach) {
                return true;
            }
            // The two straight edges run at fanAngle plus and minus half the interior angle.
            // Taking x from sin and y from cos keeps the from-+y convention.
            float edgeSin1 = Mathf.Sin((fanAngle + fanInteriorAngle * 0.5f) * 0.0174532924f);
            float edgeCos1 = Mathf.Cos((fanAngle + fanInteriorAngle * 0.5f) * 0.0174532924f);
            float edgeSin2 = Mathf.Sin((fanAngle - fanInteriorAngle * 0.5f) * 0.0174532924f);
            float edgeCos2 = Mathf.Cos((fanAngle - fanInteriorAngle * 0.5f) * 0.0174532924f);
            Vector2 edgeEnd1 = new Vector2(edgeSin1 * fanRadius, edgeCos1 * fanRadius);
            Vector2 edgeEnd2 = new Vector2(edgeSin2 * fanRadius, edgeCos2 * fanRadius);
            edgeEnd1 += fanCenter;
            edgeEnd2 += fanCenter;
            // A center outside the wedge can still reach an edge endpoint or an edge segment, and
            // these last checks cover both cases.
            if (Galmeza.ColliderUtility.ContaintsCircleToPoint(center, radius, edgeEnd1) || Galmeza.ColliderUtility.ContaintsCircleToPoint(center, radius, edgeEnd2)) {
                return true;
            }
            if (Galmeza.ColliderUtility.CheckCircleToLine(center, radius, fanCenter, edgeEnd1) || Galmeza.ColliderUtility.CheckCircleToLine(center, radius, fanCenter, edgeEnd2)) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Sets the shared material's color and activates its first pass, which GL then draws with.
        /// </summary>
        public static void SetPass(Color color) {
            debugDrawMaterial.color = color;
            debugDrawMaterial.SetPass(0);
        }
        /// <summary>
        /// size widens to a Vector3, so its y becomes the z extent of a quad centered on the origin
        /// in the XZ plane.
        /// </summary>
        public static void DrawRect(Vector2 size, Color color) {
            Vector3 min = size * -0.5f;
            Vector3 max = size * 0.5f;
            GL.Begin(GL.TRIANGLE_STRIP);
            {
                GL.Color(color);
                GL.Vertex3(min.x, 0f, min.y);
                GL.Vertex3(min.x, 0f, max.y);
                GL.Vertex3(max.x, 0f, min.y);
                GL.Vertex3(max.x, 0f, max.y);
            }
            GL.End();
        }
        /// <summary>
        /// Draws 32 triangles fanning out from the origin on the XZ plane. The loop runs segments+1
        /// times so that the last triangle closes the ring.
        /// </summary>
        public static void DrawCircle(float radius, Color color) {
            int segments = 32;
            GL.Begin(GL.TRIANGLES);
            {
                GL.Color(color);
                float angle = 0f;
                // Splits 2π into 32 equal steps. Each triangle joins the origin, the current rim
                // point and the previous rim point.
                float angleStep = 6.28318548f / segments;
                Vector3 prevPoint = new Vector3(0f, 0f, 0f);
                Vector3 point = new Vector3(0f, 0f, 0f);
                for (int i = 0; i <= segments; i++) {
                    point.x = Mathf.Cos(angle) * radius;
                    point.y = 0f;
                    point.z = Mathf.Sin(angle) * radius;
                    if (i != 0) {
                        GL.Vertex3(0f, 0f, 0f);
                        GL.Vertex3(point.x, point.y, point.z);
                        GL.Vertex3(prevPoint.x, prevPoint.y, prevPoint.z);
                    }
                    prevPoint = point;
                    angle += angleStep;
                }
            }
            GL.End();
        }
        /// <summary>
        /// Draws a wedge spanning angle degrees, centered on baseAngle degrees measured from +z
        /// toward +x. This matches CheckCircleToFan once plane y is mapped to world z.
        /// </summary>
        public static void DrawFan(float radius, float angle, Color color, float baseAngle = 0f) {
            int segments = 32;
            GL.Begin(GL.TRIANGLES);
            {
                GL.Color(color);
                float fraction = angle / 360f;
                float currentAngle = baseAngle * 0.0174532924f;
                float angleStep = 6.28318548f * fraction / segments;
                // Starts half the span before baseAngle. For angle 90, drawing starts at baseAngle
                // - 45 degrees, and 32 steps of 90/32 degrees reach baseAngle + 45.
                currentAngle += -(segments / 2f) * angleStep;
                Vector3 prevPoint = new Vector3(0f, 0f, 0f);
                Vector3 point = new Vector3(0f, 0f, 0f);
                for (int i = 0; i <= segments; i++) {
                    point.x = Mathf.Sin(currentAngle) * radius;
                    point.y = 0f;
                    point.z = Mathf.Cos(currentAngle) * radius;
                    if (i != 0) {
                        GL.Vertex3(0f, 0f, 0f);
                        GL.Vertex3(point.x, point.y, point.z);
                        GL.Vertex3(prevPoint.x, prevPoint.y, prevPoint.z);
                    }
                    prevPoint = point;
                    currentAngle += angleStep;
                }
            }
            GL.End();
        }
    }
}
