public interface IRestartable
{
	void Restart();
}
