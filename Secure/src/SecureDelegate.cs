/*
 * Declares the callback type through which CSecure reports error text.
 */
namespace Secure
{
		public delegate void ProcessErrorDelegate (string strError);

}
