/*
 * Supplies materials that use the hidden motion-vector shader, which is looked up by name once and
 * cached in a static field for all later calls.
 */
using UnityEngine;

public class MotionVectorMaterialFactory
{
    static Shader m_motionVectorShader;

    public static Shader MotionVectorShader
    {
        get
        {
            if (!m_motionVectorShader)
            {
                m_motionVectorShader = Shader.Find("Hidden/Motion Vectors");
            }
            return m_motionVectorShader;
        }
    }

    public static Material NewMaterial()
    {
        return new Material(MotionVectorShader);
    }

}
