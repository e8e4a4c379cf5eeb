// Stand-in for the Facebook SDK's result types: the callback delegate, the result interfaces and one small class answering them all.
namespace Facebook.Unity
{
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public interface IResult
	{
		string RawResult { get; }
		string Error { get; }
		bool Cancelled { get; }
	}

	public interface IAccessTokenRefreshResult : IResult { }

	public interface IAppLinkResult : IResult { }

	public interface IShareResult : IResult { }

	public class DeviceResult : IAccessTokenRefreshResult, IAppLinkResult, IShareResult
	{
		public string RawResult { get; set; }
		public string Error { get; set; }
		public bool Cancelled { get; set; }
	}
}
