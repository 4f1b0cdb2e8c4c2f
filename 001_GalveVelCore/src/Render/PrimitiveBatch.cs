using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Core.Render
{
	/// <summary>
	/// Draws lines and triangles in screen pixels: Begin with a line or triangle list, add the
	/// vertices, End. Vertices are sent to the device whenever a full batch is collected and at End.
	/// </summary>
	public class PrimitiveBatch : IDisposable
	{
		private const int MaxVertices = 512;

		private readonly GraphicsDevice _graphicsDevice;
		private readonly VertexPositionColor[] _vertices;
		private BasicEffect _effect;
		private PrimitiveType _primitiveType;
		private int _verticesPerPrimitive;
		private int _count;
		private bool _hasBegun;
		private bool _isDisposed;

		public PrimitiveBatch(GraphicsDevice graphicsDevice)
		{
			if (graphicsDevice == null)
				throw new ArgumentNullException("graphicsDevice");

			_graphicsDevice = graphicsDevice;
			_vertices = new VertexPositionColor[MaxVertices];

			_effect = new BasicEffect(graphicsDevice);
			_effect.VertexColorEnabled = true;
		}

		public void Begin(PrimitiveType primitiveType)
		{
			if (_hasBegun)
				throw new InvalidOperationException("End must be called before Begin can be called again.");

			if (primitiveType != PrimitiveType.LineList && primitiveType != PrimitiveType.TriangleList)
				throw new NotSupportedException("Only line lists and triangle lists are drawn.");

			_primitiveType = primitiveType;
			_verticesPerPrimitive = primitiveType == PrimitiveType.LineList ? 2 : 3;

			// Screen pixels, origin at the top left, y down.
			Viewport viewport = _graphicsDevice.Viewport;
			_effect.Projection = Matrix.CreateOrthographicOffCenter(0, viewport.Width, viewport.Height, 0, 0, 1);
			_effect.View = Matrix.Identity;
			_effect.World = Matrix.Identity;
			_effect.CurrentTechnique.Passes[0].Apply();

			_hasBegun = true;
		}

		public void AddVertex(Vector2 position, Color color)
		{
			if (!_hasBegun)
				throw new InvalidOperationException("Begin must be called before AddVertex.");

			// A full batch is only flushed on a primitive boundary, so no line or triangle is split.
			if (_count % _verticesPerPrimitive == 0 && _count + _verticesPerPrimitive > MaxVertices)
				Flush();

			_vertices[_count].Position = new Vector3(position, 0);
			_vertices[_count].Color = color;
			_count++;
		}

		public void End()
		{
			if (!_hasBegun)
				throw new InvalidOperationException("Begin must be called before End.");

			Flush();
			_hasBegun = false;
		}

		private void Flush()
		{
			int primitives = _count / _verticesPerPrimitive;
			if (primitives > 0)
				_graphicsDevice.DrawUserPrimitives(_primitiveType, _vertices, 0, primitives);

			_count = 0;
		}

		public void Dispose()
		{
			if (_isDisposed)
				return;

			if (_effect != null)
			{
				_effect.Dispose();
				_effect = null;
			}

			_isDisposed = true;
		}
	}
}
