/*
 * Checks the rules that error handling, encryption and the thread worker rest on. An error code's
 * default message is filled with the exception's arguments. Encrypted text comes back unchanged
 * when decrypted. A ThreadWorker runs its job on another thread and reports completion through the
 * synchronization context of the thread that started it.
 */
namespace Tests.Framework
{
	using System;
	using System.Threading;
	using BrariVan.Framework.ErrorHandling;
	using BrariVan.Utility.Encryption;
	using BrariVan.Utility.Threading;
	using Xunit;

	/// <summary>The rules the error handling and utilities rest on.</summary>
	public class UtilityTests
	{
		private sealed class TestErrorCode : ErrorCode
		{
			private TestErrorCode(string code) : base(code) { }

			/// <summary>
			/// {0} and {1} take the exception's arguments in the order they are given.
			/// </summary>
			[DefaultErrorMessage("Unable to connect to {0}. Status code: {1}")]
			public static readonly TestErrorCode ConnectionError = new TestErrorCode("Test.001");
		}

		[Fact]
		public void AnErrorCodesExceptionReportsItsDefaultMessageWithTheArguments()
		{
			ApplicationErrorException exception = new ApplicationErrorException(TestErrorCode.ConnectionError, "http://help", 404);

			Assert.Equal("Unable to connect to http://help. Status code: 404", exception.Message);
			Assert.True(exception.ErrorCode == TestErrorCode.ConnectionError);
			// A built-in code is expected to format its message the same way.
			Assert.Equal("Invalid argument: PrimaryKey", new BaseException(ErrorCode.InvalidArgument, "PrimaryKey").Message);
		}

		[Fact]
		public void DecryptingAnEncryptedTextGivesItBack()
		{
			string encrypted = ComponentEncryption.EncryptData("s3cret pässword");

			Assert.NotEqual("s3cret pässword", encrypted);
			Assert.Equal("s3cret pässword", ComponentEncryption.DecryptData(encrypted));
			// An empty text is also expected to survive the round trip.
			Assert.Equal(string.Empty, ComponentEncryption.DecryptData(ComponentEncryption.EncryptData(string.Empty)));
		}

		private sealed class Work : IThreadable
		{
			public int Result;
			public int WorkerThread;

			public void Run(ThreadWorker threadWorker)
			{
				WorkerThread = Thread.CurrentThread.ManagedThreadId;
				Result = 6 * 7;
			}
		}

		/// <summary>
		/// Counts each Post and runs the callback at once on the posting thread, so the finished
		/// handler runs without any message loop.
		/// </summary>
		private sealed class PostingContext : SynchronizationContext
		{
			public int Posts;

			public override void Post(SendOrPostCallback d, object state)
			{
				// Post is called from the worker thread, so the count is raised atomically.
				Interlocked.Increment(ref Posts);
				d(state);
			}
		}

		[Fact]
		public void TheThreadWorkerRunsInTheBackgroundAndReportsThroughTheStartersContext()
		{
			Work work = new Work();
			PostingContext context = new PostingContext();
			ThreadFinishedEventArgs finished = null;
			ManualResetEvent done = new ManualResetEvent(false);
			SynchronizationContext previous = SynchronizationContext.Current;
			// The context is set before the worker is created and started, so it is the one the
			// worker reports through. The finally block restores the thread's previous context.
			SynchronizationContext.SetSynchronizationContext(context);
			try
			{
				ThreadWorker worker = new ThreadWorker("TestWorker", work);
				worker.WorkerThreadFinishedEvent += (sender, e) => { finished = e; done.Set(); };
				worker.StartThread();
				// Waits up to five seconds for the finished event.
				Assert.True(done.WaitOne(5000));
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(previous);
			}

			Assert.Equal(42, work.Result);
			Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, work.WorkerThread);
			Assert.Null(finished.Error);
			// The finished event is expected to be posted exactly once through the starter's
			// context.
			Assert.Equal(1, context.Posts);
		}
	}
}
