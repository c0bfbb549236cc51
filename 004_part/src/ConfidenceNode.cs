/// <summary>
/// How strongly a stroke looks like one gesture; shape is a GestureType number, -1 for none.
/// </summary>
public class ConfidenceNode
{
	public double confidence;
	public int shape;

	public ConfidenceNode(double confidence, int shape)
	{
		this.confidence = confidence;
		this.shape = shape;
	}
}
