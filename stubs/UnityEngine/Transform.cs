// Stand-in for UnityEngine's Transform and RectTransform: a plain hierarchy with positions and scales, rotation kept but not applied.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
  public class Transform : Component
  {
    internal readonly List<Transform> children = new List<Transform> ();

    public Transform parent { get; private set; }
    public Vector3 localPosition { get; set; }
    public Vector3 localScale { get; set; } = new Vector3 (1, 1, 1);
    public Quaternion localRotation { get; set; } = Quaternion.Euler (0, 0, 0);

    internal Vector3 lossyScale => parent == null ? localScale : Multiply (parent.lossyScale, localScale);

    /// <summary>The parent's position plus the parent's lossy scale times localPosition.</summary>
    public Vector3 position {
      // Rotation is ignored here, unlike Unity, where the parent's rotation also turns
      // localPosition.
      get => parent == null ? localPosition : parent.position + Multiply (parent.lossyScale, localPosition);
      set {
        if (parent == null) {
          localPosition = value;
          return;
        }
        Vector3 offset = value - parent.position, scale = parent.lossyScale;
        localPosition = new Vector3 (Divide (offset.x, scale.x), Divide (offset.y, scale.y), Divide (offset.z, scale.z));
      }
    }

    /// <summary>Keeps the world position, as Unity's SetParent does.</summary>
    public void SetParent (Transform newParent)
    {
      Vector3 world = position;
      parent?.children.Remove (this);
      parent = newParent;
      newParent?.children.Add (this);
      position = world;
    }

    public Transform GetChild (int index)
    {
      return children [index];
    }

    public void SetSiblingIndex (int index)
    {
      if (parent == null) {
        return;
      }
      parent.children.Remove (this);
      parent.children.Insert (Math.Clamp (index, 0, parent.children.Count), this);
    }

    public void SetAsLastSibling ()
    {
      SetSiblingIndex (int.MaxValue);
    }

    static Vector3 Multiply (Vector3 a, Vector3 b)
    {
      return new Vector3 (a.x * b.x, a.y * b.y, a.z * b.z);
    }

    static float Divide (float value, float scale)
    {
      return scale == 0 ? 0 : value / scale;
    }
  }

  public class RectTransform : Transform
  {
    public Vector2 anchoredPosition {
      // Equal to localPosition here whatever the anchors and pivot, unlike Unity, where it is
      // measured from the anchors.
      get => new Vector2 (localPosition.x, localPosition.y);
      set => localPosition = new Vector3 (value.x, value.y, localPosition.z);
    }
    public Vector2 anchorMin { get; set; } = new Vector2 (0.5f, 0.5f);
    public Vector2 anchorMax { get; set; } = new Vector2 (0.5f, 0.5f);
    public Vector2 pivot { get; set; } = new Vector2 (0.5f, 0.5f);
  }
}
