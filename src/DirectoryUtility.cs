/*
 * Creates the directory at path when it is missing, and returns null if it already exists.
 */
using UnityEngine;
using System.IO;

namespace Galmeza
{
	public class DirectoryUtility {
		public DirectoryUtility() {
		}
		public static DirectoryInfo SafeCreateDirectory(string path) {
			if (Directory.Exists(path)) {
				return null;
			}
			return Directory.CreateDirectory(path);
		}
	}
}
