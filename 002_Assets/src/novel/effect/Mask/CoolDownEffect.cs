/*
 * Draws a square cooldown mask as a ten-vertex triangle fan and, in CIRCLE mode, sweeps it away
 * clockwise from the top centre as frames pass. StartEffect builds a new mesh, sets the material
 * and converts the remaining and total seconds into frames. For CIRCLE, it splits the total into
 * eight equal segments, one per fan triangle. The owner must call frameScript once per frame; each
 * call advances the frame, moves the rim vertices in UpdateEffect, and stops the effect when the
 * total is reached, which fires the end callback and hides the renderer.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
public class CoolDownEffect : MonoBehaviour
{

    public delegate void EndCallback();
    public delegate void PreStartCallback();

    public enum MASKTYPE : int
    {
        NONE = 0,
        CIRCLE = 1,
    }

    public bool playing = false;
    /// <summary>
    /// Frames per fan triangle, one eighth of totalFrame; it is set only for CIRCLE.
    /// </summary>
    private float timePerTriangle;

    protected int currFrame = 0;
    protected int totalFrame = 0;
    protected MeshFilter meshFilter;

    protected EndCallback _endCallback = null;
    protected PreStartCallback preStartCallback = null;

    private MASKTYPE maskType = MASKTYPE.NONE;

    /// <summary>
    /// When false, frameScript re-applies maskColor every frame, so colour changes show while the
    /// effect runs.
    /// </summary>
    public bool isStatic = true;

    public static Color grayMask = new Color(0, 0, 0, 0.5f);
    public static Color redMask = new Color(255, 0, 0, 0.5f);
    public Color maskColor = grayMask;


    public void StartEffect(MASKTYPE type, int remainTime = 0, int totalTime = 0, int percent = 0,
            EndCallback endCallback = null, PreStartCallback preStartCallback = null)
    {

        InitMesh();

        this.GetComponent<Renderer>().castShadows = false;
        this.GetComponent<Renderer>().receiveShadows = false;
        this.GetComponent<Renderer>().material = Resources.Load("effects/Material/MaskEffect") as Material;

        maskType = type;

        // Starts partway through when time has already passed: 3 remaining of 10 seconds begins at
        // frame 7 × STAGE_FRAME_RATE out of 10 × STAGE_FRAME_RATE.
        currFrame = (totalTime - remainTime) * FrameTimer.STAGE_FRAME_RATE;
        totalFrame = totalTime * FrameTimer.STAGE_FRAME_RATE;

        // The parameter shadows the field, so this callback is invoked here and not kept.
        if (preStartCallback != null)
        {
            preStartCallback();
        }
        // A null end callback keeps the one from an earlier start.
        if (endCallback != null)
        {
            this._endCallback = endCallback;
        }

        SetMeshVertices(meshFilter.sharedMesh);
        GenMaskEffectUpdate();

        this.GetComponent<Renderer>().enabled = true;
        playing = true;

    }

    public void stop()
    {
        // stop acts only while playing, so the end callback fires at most once per start.
        if (playing)
        {
            playing = false;
            if (!(null == this._endCallback))
                this._endCallback();
            this.GetComponent<Renderer>().enabled = false;
        }
    }

    //由gameobject调用，统一心跳
    public void frameScript()
    {
        // The frame advances even when the effect is not playing.
        this.currFrame++;

        // dynamic renew
        if (isStatic == false)
        {
            InitMeshColors(meshFilter.sharedMesh);
        }


        if (this.playing)
        {
            // A zero total time stops on the first call, before any vertex moves.
            if (totalFrame <= this.currFrame)
            {
                stop();
                return;
            }
            UpdateEffect();
        }

    }

    protected struct Vertex
    {
        public Vector3 pos;
    }

    #region Mesh Settup
    protected bool InitMesh()
    {
        //get the mesh filter component that will hold our mesh.
        meshFilter = this.GetComponent<MeshFilter>();

        // A fresh mesh is made on every start. Vertices must be set before indices and colours,
        // because Unity rejects triangle indices past the vertex count and the colour array is
        // sized from the vertices.
        meshFilter.sharedMesh = new Mesh();

        //Set the mesh verts.
        InitMeshVertices(meshFilter.sharedMesh);

        //Set the mesh indices (a.k.a. polygons).
        InitMeshIndices(meshFilter.sharedMesh);

        //Set the vertex colors.
        InitMeshColors(meshFilter.sharedMesh);

        return true;
    }


    protected bool InitMeshVertices(Mesh mesh)
    {
        ResetVertices();
        SetMeshVertices(mesh);

        return true;
    }


    protected virtual bool InitMeshIndices(Mesh mesh)
    {
        // Eight triangles fan out from centre vertex 0 through consecutive rim vertices and
        // together cover the whole square.
        int[] tris = {
            0, 1, 2,
            0, 2, 3,
            0, 3, 4,
            0, 4, 5,
            0, 5, 6,
            0, 6, 7,
            0, 7, 8,
            0, 8, 9
        };

        mesh.triangles = tris;

        return true;
    }


    protected bool InitMeshColors(Mesh mesh)
    {
        // One colour per vertex, all set to the mask colour.
        Color[] colors = new Color[mesh.vertices.Length];

        for (int i = 0; i < colors.Length; i++)
        {
            colors[i] = maskColor;
        }
        mesh.colors = colors;
        return true;
    }

    /// <summary>
    /// Vertex 0 is the centre; vertices 1 to 9 run clockwise around the square's rim from top
    /// centre back to top centre, each 0.5 from the centre on x, y or both.
    /// </summary>
    private Vertex[] arrVertices = new Vertex[10];
    private void ResetVertices()
    {
        arrVertices[0].pos = new Vector3(0f, 0f, 0f);
        arrVertices[1].pos = new Vector3(0f, 0.5f, 0f);
        arrVertices[2].pos = new Vector3(0.5f, 0.5f, 0f);
        arrVertices[3].pos = new Vector3(0.5f, 0f, 0f);
        arrVertices[4].pos = new Vector3(0.5f, -0.5f, 0f);
        arrVertices[5].pos = new Vector3(0f, -0.5f, 0f);
        arrVertices[6].pos = new Vector3(-0.5f, -0.5f, 0f);
        arrVertices[7].pos = new Vector3(-0.5f, 0f, 0f);
        arrVertices[8].pos = new Vector3(-0.5f, 0.5f, 0f);
        arrVertices[9].pos = new Vector3(0f, 0.5f, 0f);
    }

    private const float halfHeight = 0.5f;
    private const float halfWidth = 0.5f;
    private const int VERTEX_COUNT = 10;

    private void SetMeshVertices(Mesh mesh)
    {
        Vector3[] verts = new Vector3[arrVertices.Length];
        for (int i = 0; i < arrVertices.Length; i++)
        {
            verts[i] = arrVertices[i].pos;
        }
        mesh.vertices = verts;
    }

    #endregion


    private bool updateVert = false;

    protected void UpdateEffect()
    {
        if (updateVert)
        {
            Vector3[] vertices = meshFilter.sharedMesh.vertices;
            // rest is the fraction of the current segment that is done, and triangle is that
            // segment's 1-based index: with totalFrame 80 and timePerTriangle 10, frame 25 gives
            // rest 0.5 and triangle 3.
            float rest = currFrame % timePerTriangle / timePerTriangle;
            int triangle = (int)(currFrame / timePerTriangle) + 1;
            // The switch keys on the current segment, not on i, so every rim vertex already swept
            // is moved onto the same moving point, collapsing the finished triangles to zero area;
            // the explicit assignments pin the coordinate that point already reached on an earlier
            // edge.
            for (int i = 1; i <= triangle; i++)
            {
                switch (triangle)
                {
                    case 1:
                        vertices[i].x = 0.5f * rest;
                        break;
                    case 2:
                        vertices[i].y = halfHeight - halfHeight * rest;
                        vertices[1].x = halfWidth;
                        break;
                    case 3:
                        // For triangle 3 with rest 0.5, vertices 1 to 3 end up at (0.5, -0.25), on
                        // the right edge below the centre.
                        vertices[i].y = -halfHeight * rest;
                        vertices[1].x = halfWidth;
                        break;
                    case 4:
                        vertices[i].x = halfWidth * (1 - rest);
                        vertices[3].y = -halfHeight;
                        vertices[2].y = -halfHeight;
                        vertices[1].y = -halfHeight;
                        break;
                    case 5:
                        vertices[i].x = -halfWidth * rest;
                        vertices[4].y = -halfHeight;
                        vertices[3].y = -halfHeight;
                        vertices[2].y = -halfHeight;
                        vertices[1].y = -halfHeight;
                        break;
                    case 6:
                        vertices[i].y = -halfHeight * (1 - rest);
                        vertices[5].x = -halfWidth;
                        vertices[4].x = -halfWidth;
                        vertices[3].x = -halfWidth;
                        vertices[2].x = -halfWidth;
                        vertices[1].x = -halfWidth;
                        break;
                    case 7:
                        vertices[i].y = halfHeight * rest;
                        vertices[6].x = -halfWidth;
                        vertices[5].x = -halfWidth;
                        vertices[4].x = -halfWidth;
                        vertices[3].x = -halfWidth;
                        vertices[2].x = -halfWidth;
                        vertices[1].x = -halfWidth;
                        break;
                    case 8:
                        vertices[i].x = -halfWidth + halfWidth * rest;
                        vertices[7].y = halfHeight;
                        vertices[6].y = halfHeight;
                        vertices[5].y = halfHeight;
                        vertices[4].y = halfHeight;
                        vertices[3].y = halfHeight;
                        vertices[2].y = halfHeight;
                        vertices[1].y = halfHeight;
                        break;
                    default:
                        break;
                }
            }
            // Vertex 9 is never moved, so the sweep closes back at the top centre by the end of
            // the eighth segment.
            meshFilter.sharedMesh.vertices = vertices;
        }
    }

    protected void GenMaskEffectUpdate()
    {
        switch (maskType)
        {
            case MASKTYPE.NONE:
                {
                    updateVert = false;
                    break;
                }
            case MASKTYPE.CIRCLE:
                {
                    // The eight fan triangles share the duration equally.
                    timePerTriangle = totalFrame * 0.125f;
                    updateVert = true;
                    break;
                }
            default:
                {
                    updateVert = false;
                    break;
                }
        }
    }

}
