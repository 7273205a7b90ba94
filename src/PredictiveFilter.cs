/*
 * Predicts a position a few steps ahead from the last velocity and the change in velocity, and
 * blends that prediction in at a quarter weight. A sample is taken only when the timer is stopped
 * or more than 1 ms has passed since the last one; otherwise the input is returned unchanged, and
 * so is every input until three samples have given an acceleration.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

internal sealed class PredictiveFilter
{
    private Vector32 acceleration;
    private List<Vector32> samples = new List<Vector32>();
    private List<Vector32> velocities = new List<Vector32>();
    private Stopwatch timer = new Stopwatch();

    public void Reset()
    {
        timer.Restart();
        samples.Clear();
        velocities.Clear();
        acceleration = null;
    }

    public Vector32 Filter(Vector32 position, int steps)
    {
        Vector32 result = position;
        if (!timer.IsRunning || timer.ElapsedMilliseconds > 1)
        {
            samples.Add(position);
            if (samples.Count == 2)
            {
                Vector32 current = samples.ElementAt(1);
                Vector32 previous = samples.ElementAt(0);
                samples.RemoveAt(0);
                Vector32 velocity = current - previous;
                velocities.Add(velocity);
                if (velocities.Count == 2)
                {
                    Vector32 currentVelocity = velocities.ElementAt(1);
                    Vector32 previousVelocity = velocities.ElementAt(0);
                    velocities.RemoveAt(0);
                    acceleration = currentVelocity - previousVelocity;
                }
            }
            if (acceleration != null)
            {
                // velocities now holds only the newest velocity v, so with steps 2 the offset is
                // (v + 2a) * 2.
                Vector32 offset = (velocities.ElementAt(0) + acceleration * steps) * steps;
                result = position * 0.75f + (position + offset) * 0.25f;
            }
            timer.Restart();
        }
        return result;
    }
}
