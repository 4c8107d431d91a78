/*
 * Builds one mesh of tyre marks from a ring buffer of 128 sections. AddSkidMark fills the next
 * section, links it to the index the caller got from its previous call, and computes left and
 * right edge points. It returns the new index for the caller to pass back next time. LateUpdate
 * runs only after marks were added, and rebuilds the whole mesh with one quad per linked section.
 * Each quad's alpha comes from its intensity.
 */
using UnityEngine;

public class Skidmarks : MonoBehaviour
{
    private class markSection
    {
        public float intensity;

        public int lastIndex;

        public Vector3 pos = Vector3.zero;

        public Vector3 normal = Vector3.zero;

        public Vector4 tangent = Vector4.zero;

        public Vector3 posl = Vector3.zero;

        public Vector3 posr = Vector3.zero;
    }

    private int markIndex;

    /// <summary>
    /// This is the ring buffer's capacity in sections, while markWidthScale is the strip's width in
    /// world units.
    /// </summary>
    private int markWidth = 128;

    private float markWidthScale = 0.275f;

    /// <summary>
    /// Lifting marks along the normal keeps them from flickering into the ground surface.
    /// </summary>
    private float groundOffset = 0.02f;

    private float alpha = 0.1f;

    private bool updated;

    private int numMarkSections;

    private Skidmarks.markSection[] sections;

    protected void Awake()
    {
        this.sections = new Skidmarks.markSection[this.markWidth];
        for (int i = 0; i < this.markWidth; i++)
        {
            this.sections[i] = new Skidmarks.markSection();
        }

        if (base.GetComponent<MeshFilter>().mesh == null)
        {
            base.GetComponent<MeshFilter>().mesh = new Mesh();
        }
    }

    /// <summary>
    /// Intensity is clamped to at most 1. A negative value writes nothing and returns -1, which
    /// callers pass as lastIndex to start a new strip. The returned index is a running count, so
    /// the 130th mark, index 129, reuses slot 1.
    /// </summary>
    public int AddSkidMark(Vector3 pos, Vector3 normal, float intensity, int lastIndex)
    {
        if (intensity > 1f)
        {
            intensity = 1f;
        }
        if (intensity < 0f)
        {
            return -1;
        }

        Skidmarks.markSection section = this.sections[this.markIndex % this.markWidth];
        section.pos = pos + normal * this.groundOffset;
        section.normal = normal;
        section.intensity = intensity;
        section.lastIndex = lastIndex;
        if (lastIndex != -1)
        {
            Skidmarks.markSection lastSection = this.sections[lastIndex % this.markWidth];
            Vector3 segment = section.pos - lastSection.pos;
            // side is perpendicular to both the travel segment and the surface normal, and each
            // edge sits 0.1375 units from the centre.
            Vector3 side = Vector3.Cross(segment, normal).normalized;
            section.posl = section.pos + side * this.markWidthScale * 0.5f;
            section.posr = section.pos - side * this.markWidthScale * 0.5f;
            section.tangent = new Vector4(side.x, side.y, side.z, 1f);

            // The first section of a strip has no direction yet, so it takes this section's
            // tangent and edge points.
            if (lastSection.lastIndex == -1)
            {
                lastSection.tangent = section.tangent;
                lastSection.posl = section.pos + side * this.markWidthScale * 0.5f;
                lastSection.posr = section.pos - side * this.markWidthScale * 0.5f;
            }
        }

        this.markIndex++;
        this.updated = true;

        return this.markIndex - 1;
    }

    protected void LateUpdate()
    {
        if (!this.updated)
        {
            return;
        }

        this.updated = false;

        Mesh mesh = base.GetComponent<MeshFilter>().mesh;
        mesh.Clear();

        this.numMarkSections = 0;
        // A section is drawn only if it is linked and its predecessor has not been overwritten.
        // For example, with markIndex 200 the predecessor must be above 72.
        for (int i = 0; i < this.markIndex && i < this.markWidth; i++)
        {
            if (this.sections[i].lastIndex != -1 && this.sections[i].lastIndex > this.markIndex - this.markWidth)
            {
                this.numMarkSections++;
            }
        }

        Vector3[] vertices = new Vector3[this.numMarkSections * 4];
        Vector3[] normals = new Vector3[this.numMarkSections * 4];
        Vector4[] tangents = new Vector4[this.numMarkSections * 4];
        Color[] colors = new Color[this.numMarkSections * 4];
        Vector2[] uvs = new Vector2[this.numMarkSections * 4];
        int[] triangles = new int[this.numMarkSections * 6];
        this.numMarkSections = 0;
        // The second pass uses the same test as the count, so every array is filled exactly.
        for (int j = 0; j < this.markIndex && j < this.markWidth; j++)
        {
            if (this.sections[j].lastIndex != -1 && this.sections[j].lastIndex > this.markIndex - this.markWidth)
            {
                Skidmarks.markSection section = this.sections[j];
                Skidmarks.markSection lastSection = this.sections[section.lastIndex % this.markWidth];
                vertices[this.numMarkSections * 4] = lastSection.posl;
                vertices[this.numMarkSections * 4 + 1] = lastSection.posr;
                vertices[this.numMarkSections * 4 + 2] = section.posl;
                vertices[this.numMarkSections * 4 + 3] = section.posr;
                normals[this.numMarkSections * 4] = lastSection.normal;
                normals[this.numMarkSections * 4 + 1] = lastSection.normal;
                normals[this.numMarkSections * 4 + 2] = section.normal;
                normals[this.numMarkSections * 4 + 3] = section.normal;
                tangents[this.numMarkSections * 4] = lastSection.tangent;
                tangents[this.numMarkSections * 4 + 1] = lastSection.tangent;
                tangents[this.numMarkSections * 4 + 2] = section.tangent;
                tangents[this.numMarkSections * 4 + 3] = section.tangent;
                // Colour is black, and intensity drives alpha, so lighter skids fade out.
                colors[this.numMarkSections * 4] = new Color(0f, 0f, 0f, lastSection.intensity);
                colors[this.numMarkSections * 4 + 1] = new Color(0f, 0f, 0f, lastSection.intensity);
                colors[this.numMarkSections * 4 + 2] = new Color(0f, 0f, 0f, section.intensity);
                colors[this.numMarkSections * 4 + 3] = new Color(0f, 0f, 0f, section.intensity);
                uvs[this.numMarkSections * 4] = new Vector2(0f, 0f);
                uvs[this.numMarkSections * 4 + 1] = new Vector2(1f, 0f);
                uvs[this.numMarkSections * 4 + 2] = new Vector2(0f, 1f);
                uvs[this.numMarkSections * 4 + 3] = new Vector2(1f, 1f);

                // Indices are written out of order to give triangles (0,2,1) and (2,3,1), which
                // sets the winding the quad is seen from.
                triangles[this.numMarkSections * 6] = this.numMarkSections * 4;
                triangles[this.numMarkSections * 6 + 2] = this.numMarkSections * 4 + 1;
                triangles[this.numMarkSections * 6 + 1] = this.numMarkSections * 4 + 2;
                triangles[this.numMarkSections * 6 + 3] = this.numMarkSections * 4 + 2;
                triangles[this.numMarkSections * 6 + 5] = this.numMarkSections * 4 + 1;
                triangles[this.numMarkSections * 6 + 4] = this.numMarkSections * 4 + 3;
                this.numMarkSections++;
            }
        }

        // Vertices are set before triangles because the mesh checks triangle indices against the
        // current vertex count, which Clear reset to zero.
        mesh.vertices = vertices;
        mesh.normals = normals;
        mesh.tangents = tangents;
        mesh.triangles = triangles;
        mesh.colors = colors;
        mesh.uv = uvs;
    }
}
