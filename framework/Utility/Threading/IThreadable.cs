namespace BrariVan.Utility.Threading
{
	/// <summary>Work that a <see cref="ThreadWorker"/> runs on its background thread.</summary>
	public interface IThreadable
	{
		/// <summary>Does the work; called on the worker's thread, so it must not touch controls directly.</summary>
		void Run(ThreadWorker threadWorker);
	}
}
