// The start: does the host runtime's part, on the stand-in runtime in stubs/. It builds a frame,
// creates the extension, hands it ho and rh, and runs a few actions and expressions through it.
using System;
using RuntimeXNA.Actions;
using RuntimeXNA.Expressions;
using RuntimeXNA.Extensions;
using RuntimeXNA.Movements;
using RuntimeXNA.Objects;

namespace MovementController.Example
{
	static class Program
	{
		static CExtension frame=new CExtension();

		/// <summary>
		/// Adds an object to the frame: with an extension movement of that module, or with a
		/// built-in movement when moduleName is null.
		/// </summary>
		static CObject addObject(int fixedValue, string moduleName)
		{
			CObject pHo=new CObject();
			pHo.fixedValue=fixedValue;
			pHo.hoOEFlags=0x0010;
			if(moduleName!=null)
			{
				pHo.roc.rcMovementType=14;
				pHo.hoCommon.ocMovements.moveList=new CMoveDef[] { new CMoveDefExtension { moduleName=moduleName } };
				pHo.movement=new CMoveExtension();
			}
			else
				pHo.hoCommon.ocMovements.moveList=new CMoveDef[] { new CMoveDef() };
			frame.objects.Add(pHo);
			return pHo;
		}

		static void printCalls(string what, CObject pHo)
		{
			Console.Write(what+":");
			foreach(var call in pHo.movement.calls)
				Console.Write(" ("+call.action+", "+call.param+")");
			Console.WriteLine();
			pHo.movement.calls.Clear();
		}

		static CValue expression(CRunExtension ext, int num, params CValue[] parameters)
		{
			foreach(CValue parameter in parameters)
				frame.expParams.Enqueue(parameter);
			return ext.expression(num);
		}

		static void Main()
		{
			CObject circle=addObject(1, "clickteam-circular");
			CObject vector=addObject(2, "clickteam-vector");
			addObject(3, "clickteam-presentation");
			addObject(4, null);

			CRunExtension ext=new CRunclickteam_movement_controller();
			ext.ho=frame;
			ext.rh=new CRun();

			// Select the circular object, set its radius and read it back.
			ext.action(74, new CActExtension(circle));
			ext.action(4, new CActExtension(50));
			printCalls("action 4, radius 50, circular movement received", circle);
			circle.movement.answers[3358]=50;
			CValue radius=expression(ext, 4, new CValue(0));
			printCalls("expression 4, radius, circular movement received", circle);
			Console.WriteLine("expression 4 returned "+radius.getInt());

			// Select the vector object by its fixed value and move it towards angle 180 by 10.
			ext.action(75, new CActExtension(2));
			ext.action(47, new CActExtension(180, 10));
			Console.WriteLine("action 47, angle 180, distance 10: AddDistX is 3848, AddDistY is 3849");
			printCalls("vector movement received", vector);

			Console.WriteLine("expression 56, distance (1,1)-(4,5): "+expression(ext, 56, new CValue(1.0), new CValue(1.0), new CValue(4.0), new CValue(5.0)).getDouble());
			Console.WriteLine("expression 8, circular objects: "+expression(ext, 8).getInt());
		}
	}
}
