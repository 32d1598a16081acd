/*
 * An empty extension method; calling it on a task does nothing.
 */
using System.Threading.Tasks;

namespace MagnuM.Core.Extensions {
	public static class Task_Extensions {
		public static void NoWarning(this Task task) {}
	}
}
