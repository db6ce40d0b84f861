/*
 * Parameterless exception that carries no message or data beyond the base Exception.
 */
using System;
using System.Xml.Serialization;

namespace Utility.ServoDataStructure
{
	/// <summary>
	/// 配置通道错误
	/// </summary>
	public class ChannelConfigException : Exception
	{
		public ChannelConfigException()
		{ }
	}
}
